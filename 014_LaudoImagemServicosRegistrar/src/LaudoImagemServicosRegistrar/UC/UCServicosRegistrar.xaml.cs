/*
 * Builds a list of service check boxes at run time and keeps two lists in step: the full list
 * passed to AppAdicionar and a filtered list of the items marked Selecionado, which
 * InstalacaoEstaSelecionada reads. AppAdicionar must run before any check box is clicked, since
 * clicks index into the full list. Each click writes its state back into the item and rebuilds the
 * selected list. The task service also gets a folder row whose button fills the database folder.
 * The install, merge, database and service buttons only raise events, leaving the work to the host
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using LaudoImagemServicosRegistrar.Classes;

namespace LaudoImagemServicosRegistrar.UC
{
    public partial class UCServicosRegistrar : UserControl
    {
        #region Propriedades
        private string _pastaInstalacao = string.Empty;
        /// <summary>
        /// Full list given to AppAdicionar; each item's Index must equal its position here, because
        /// CheckBox1_Click uses the check box Tag as the list index.
        /// </summary>
        List<AKAppCheckBox> _listaAKAppCheckBoxCol;
        /// <summary>
        /// Rebuilt from the full list on each change; it starts empty, so InstalacaoEstaSelecionada
        /// returns false before AppAdicionar runs.
        /// </summary>
        List<AKAppCheckBox> _listaAKAppCheckBoxColSelecionado;

        public string PastaInstalacao
        {
            get { return _pastaInstalacao; }
            set 
            {
                // Formatting turns a null value into an empty string, so neither the field nor the
                // text box ever holds null.
                _pastaInstalacao = string.Format(@"{0}", value);
                txtPastaInstalacao.Text = _pastaInstalacao;
            }
        }

        private string _pastaMDF_LDF = string.Empty;
        public string PastaMDF_LDF
        {
            get { return _pastaMDF_LDF; }
            // Appends the fixed subfolder, so C:\Dados becomes C:\Dados\Banco de dados;
            // btnLocalizarPasta_Click writes the field directly and skips this suffix.
            set { _pastaMDF_LDF = string.Format(@"{0}\Banco de dados",value); }
        }

        public List<AKAppCheckBox> ListaAKAppCheckBoxCol
        {
            get { return _listaAKAppCheckBoxCol; }
            // Replacing the list here rebuilds neither the check boxes nor the selected list.
            set { _listaAKAppCheckBoxCol = value; }
        }
        public List<AKAppCheckBox> ListaAKAppCheckBoxColSelecionado
        {
            get { return _listaAKAppCheckBoxColSelecionado; }
            set { _listaAKAppCheckBoxColSelecionado = value; }
        }

        #endregion
        #region Construtor
        public UCServicosRegistrar()
        {
            InitializeComponent();
            _listaAKAppCheckBoxColSelecionado = new List<AKAppCheckBox>();
        } 
        #endregion
        #region Métodos
        #region AppAdicionar : Cria check box para os aplicativos em uma lista
        /// <summary>
        /// Adds one row per item to painel, in list order, without removing rows from an earlier
        /// call, then refreshes the selected list from each item's Selecionado flag.
        /// </summary>
        public void AppAdicionar(List<AKAppCheckBox> pAKAppCheckBoxCol)
        {
            _listaAKAppCheckBoxCol = pAKAppCheckBoxCol;

            string lcAppNome = string.Empty;
            eInstaladorServico leInstaladorServico;

            foreach (AKAppCheckBox lcApp in _listaAKAppCheckBoxCol)
            {
                lcAppNome = ((int)lcApp.EInstaladorServico).ToString();
                Enum.TryParse(lcAppNome, out leInstaladorServico);

                switch (leInstaladorServico)
                {
                    case eInstaladorServico.LaudoImagemAtualizacaoServico:
                    case eInstaladorServico.LaudoImagemParaleloServico:
                    case eInstaladorServico.LaudoImagemBackupServico:
                    case eInstaladorServico.LaudoImagemLaudoNetServico:
                    case eInstaladorServico.LaudoImagemFinanceiroServico:
                        CheckBoxAdicionar(lcApp);
                        break;
                    case eInstaladorServico.LaudoImagemSuporteRemoto:
                        CheckBoxAdicionar(lcApp);
                        break;
                    case eInstaladorServico.LaudoImagemServicoTarefa:
                        CheckBoxAdicionar(lcApp);
                        // The folder row appears only when the task service is enabled, so a
                        // disabled task service has no text box for btnLocalizarPasta_Click to
                        // find.
                        if (lcApp.Habilitado)
                        {
                            ControlesAdicionar(lcApp);
                        }
                        break;                        
                    default:
                        break;
                }
            }
            // Needed because items may arrive already marked Selecionado without any click.
            ListaAppCheckBoxSelecionadoAtualizar();
        }
        #endregion
        #region ListaAppCheckBoxSelecionadoAtualizar
        private void ListaAppCheckBoxSelecionadoAtualizar()
        {
            // Throws if the full list is null, so this only works after AppAdicionar or the list
            // setter has supplied a list.
            _listaAKAppCheckBoxColSelecionado =
                _listaAKAppCheckBoxCol.Where(c => c.Selecionado == true).ToList();
        }
        #endregion
        #region CheckBoxAdicionar
        private void CheckBoxAdicionar(AKAppCheckBox pAKAppCheckBox)
        {
            // Cria o container do checkbox para posicioná-lo dentro do stackpanel do form
            System.Windows.Controls.Grid lcgGrid = new System.Windows.Controls.Grid();
            lcgGrid.Margin = new Thickness(0, 5, 0, 0);
            painel.Children.Add(lcgGrid);

            // Cria o checbox do listbox
            System.Windows.Controls.CheckBox lcCheckBox = new System.Windows.Controls.CheckBox();
            // The name joins the prefix with Index, so Index 3 gives chk3; Tag keeps the same
            // Index for the click handler.
            lcCheckBox.Name = string.Format("chk{0}", pAKAppCheckBox.Index.ToString());
            lcCheckBox.Content = pAKAppCheckBox.Texto;
            lcCheckBox.HorizontalAlignment = HorizontalAlignment.Left;
            lcCheckBox.VerticalAlignment = VerticalAlignment.Top;
            lcCheckBox.Margin = new System.Windows.Thickness(0, 5, 0, 0);
            lcCheckBox.Tag = pAKAppCheckBox.Index;
            // The initial state mirrors the item; a disabled item still shows its stored state but
            // the user cannot toggle it.
            lcCheckBox.IsChecked = pAKAppCheckBox.Selecionado;
            lcCheckBox.Click += new RoutedEventHandler(CheckBox1_Click);
            lcCheckBox.IsEnabled = pAKAppCheckBox.Habilitado;
            lcgGrid.Children.Add(lcCheckBox);

            // Cria o label que irá mostrar o tipo de venda do aplicativo em relação ao checkbox criado
            System.Windows.Controls.Label lcLabel1 = new System.Windows.Controls.Label();
            lcLabel1.Content = LicencaTipoTexto(pAKAppCheckBox.TipoVenda);
            lcLabel1.VerticalAlignment = VerticalAlignment.Top;
            // The 600-unit left margin places the license label in a fixed column to the right of
            // the check box, inside the same grid.
            lcLabel1.Margin = new System.Windows.Thickness(600, 0, 0, 0);
            // Subscription shows green, trial shows red, and every other sale type shows gray.
            lcLabel1.Foreground = 
                pAKAppCheckBox.TipoVenda == eAKPerfilAppModuloTipoVenda.Assinatura ? Brushes.Green : 
                                                    (pAKAppCheckBox.TipoVenda == eAKPerfilAppModuloTipoVenda.Avaliacao ? Brushes.Red : Brushes.Gray);
            lcgGrid.Children.Add(lcLabel1);
        }
        #endregion
        #region LicencaTipoTexto
        /// <summary>
        /// Returns an empty string for any sale type outside the four listed cases.
        /// </summary>
        private string LicencaTipoTexto(eAKPerfilAppModuloTipoVenda pTipoVenda)
        {
            string lcRetorno = string.Empty;
            switch (pTipoVenda)
            {
                case eAKPerfilAppModuloTipoVenda.Nao_se_aplica:
                    lcRetorno = "---";
                    break;
                case eAKPerfilAppModuloTipoVenda.SemLicenca:
                    lcRetorno = "Sem licença";
                    break;
                case eAKPerfilAppModuloTipoVenda.Assinatura:
                    lcRetorno = "Assinatura";
                    break;
                case eAKPerfilAppModuloTipoVenda.Avaliacao:
                    lcRetorno = "Avaliação";
                    break;
            }
            return lcRetorno;
        }
        #endregion
        #region ControlesAdicionar    
        /// <summary>
        /// Adds a horizontal row of label, folder text box and browse button below the check box.
        /// </summary>
        private void ControlesAdicionar(AKAppCheckBox pAKAppCheckBox)
        {
            // Cria um novo StackPanel.
            System.Windows.Controls.StackPanel lcsPanel = new System.Windows.Controls.StackPanel();
            // Define a orientação como horizontal para manter label e button no mesmo eixo.
            lcsPanel.Orientation = Orientation.Horizontal;
            // Adiciona o StackPanel ao form
            painel.Children.Add(lcsPanel);

            // Cria novo Label.
            System.Windows.Controls.Label lcLabel = new System.Windows.Controls.Label();
            lcLabel.Content = pAKAppCheckBox.LabelDoTextBox;
            lcLabel.Margin = new Thickness(5, 0, 0, 0);
            lcLabel.HorizontalAlignment = HorizontalAlignment.Left;
            lcLabel.VerticalAlignment = VerticalAlignment.Center;
            // Adiciona o Label ao StackPanel
            lcsPanel.Children.Add(lcLabel);

            // Cria uma nova textbox de pasta
            System.Windows.Controls.TextBox lcTextBox = new System.Windows.Controls.TextBox();
            // When the enum prints as LaudoImagemServicoTarefa, this yields
            // txtLaudoImagemServicoTarefa, the name btnLocalizarPasta_Click looks up; changing the
            // prefix or the enum name breaks that lookup.
            lcTextBox.Name = string.Format("txt{0}", pAKAppCheckBox.EInstaladorServico.ToString());
            lcTextBox.Text = pAKAppCheckBox.TextBoxTexto;
            lcTextBox.Margin = new Thickness(5, 0, 0, 0);
            lcTextBox.HorizontalAlignment = HorizontalAlignment.Left;
            lcTextBox.VerticalAlignment = VerticalAlignment.Center;
            // Adiciona a Text box ao StackPanel
            lcsPanel.Children.Add(lcTextBox);

            // Cria um novo botão de localizar.
            System.Windows.Controls.Button lcButton = new System.Windows.Controls.Button();
            lcButton.Width = 40;
            lcButton.Content = pAKAppCheckBox.ButtonContent;
            lcButton.Margin = new Thickness(5,0,0,0);
            // Stored as the numeric value in text form, which btnLocalizarPasta_Click parses back
            // to pick the target field.
            lcButton.Tag = ((int)pAKAppCheckBox.EInstaladorServico).ToString();
            lcButton.Click += new RoutedEventHandler(btnLocalizarPasta_Click);
            // Adiciona o botão ao StackPanel
            lcsPanel.Children.Add(lcButton);
        }
        #endregion
        #region HabilitarBtnMesclar
        /// <summary>
        /// Only shows a success message; no button state is changed here.
        /// </summary>
        public void HabilitarBtnMesclar()
        {
            MessageBox.Show("Instalado com sucesso!");
        }
        #endregion
        #region InstalacaoEstaSelecionada
        /// <summary>
        /// Takes the service as its numeric value and looks only in the selected list, returning
        /// true on the first match and false for an empty list.
        /// </summary>
        public bool InstalacaoEstaSelecionada(int peInstaladorServico)
        {
            bool lcRetorno = false;

            foreach (AKAppCheckBox lcAKAppCheckBox in _listaAKAppCheckBoxColSelecionado)
            {
                if ((int)lcAKAppCheckBox.EInstaladorServico == peInstaladorServico)
                {
                    lcRetorno = true;
                    break;
                }
            }
            return lcRetorno;
        }
        #endregion
        #endregion
        #region CheckBox1_Click Botão click da checkbox
        private void CheckBox1_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox lcCheckBox = (System.Windows.Controls.CheckBox)sender;

            // Tag holds the item Index set in CheckBoxAdicionar and is used directly as the
            // position in the full list, so a mismatch updates another item or is out of range.
            int lcIndexControle = Convert.ToInt32(lcCheckBox.Tag);
            // A three-state check box in its indeterminate state counts as unchecked.
            bool lcIsChecked = lcCheckBox.IsChecked.GetValueOrDefault();

            _listaAKAppCheckBoxCol[lcIndexControle].Selecionado = lcIsChecked;
            // The rebuild keeps InstalacaoEstaSelecionada in step with this click.
            ListaAppCheckBoxSelecionadoAtualizar();

            string lcAppNome = string.Empty;
            lcAppNome = ((int)_listaAKAppCheckBoxCol[lcIndexControle].EInstaladorServico).ToString();
            eInstaladorServico leInstaladorServico;
            Enum.TryParse(lcAppNome, out leInstaladorServico);

            switch (leInstaladorServico)
            {
                case eInstaladorServico.LaudoImagemAtualizacaoServico:
                case eInstaladorServico.LaudoImagemParaleloServico:
                case eInstaladorServico.LaudoImagemBackupServico:
                case eInstaladorServico.LaudoImagemLaudoNetServico:
                case eInstaladorServico.LaudoImagemFinanceiroServico:
                    break;
                case eInstaladorServico.LaudoImagemSuporteRemoto:
                    break;
                case eInstaladorServico.LaudoImagemServicoTarefa:
                    // Only the task service drives another control: the database button follows
                    // its checked state.
                    btnBancoDeDados.IsEnabled = lcCheckBox.IsChecked.GetValueOrDefault();
                    break;
                case eInstaladorServico.Todos:
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region btnLocalizarPasta_Click Botão click de localizar pasta
        private void btnLocalizarPasta_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = (System.Windows.Controls.Button)sender;

            string lcCaminhoSelecionado = string.Empty;
            // Tag is the numeric text set in ControlesAdicionar; for the task service it selects
            // the folder text box branch.
            string lcInstaladorServicoTipo = button.Tag.ToString();
            eInstaladorServico eInstaladorServicoTipo;
            Enum.TryParse(lcInstaladorServicoTipo, out eInstaladorServicoTipo);

            try
            {
                // An empty result leaves every field as it was.
                lcCaminhoSelecionado = WPFUtil.DriveLocal();
                if (lcCaminhoSelecionado.Length > 0)
                {
                    switch (eInstaladorServicoTipo)
                    {
                        case eInstaladorServico.LaudoImagemAtualizacaoServico:
                        case eInstaladorServico.LaudoImagemParaleloServico:
                        case eInstaladorServico.LaudoImagemFinanceiroServico:
                        case eInstaladorServico.LaudoImagemBackupServico:
                        case eInstaladorServico.LaudoImagemLaudoNetServico:
                        case eInstaladorServico.LaudoImagemSuporteRemoto:
                            break;
                        case eInstaladorServico.LaudoImagemServicoTarefa:
                            // Finds the text box created by ControlesAdicionar by its name and
                            // shows the chosen folder there.
                            System.Windows.Controls.TextBox lcSenha = WPFUtil.LocalizarControlPorNome<System.Windows.Controls.TextBox>(this, "txtLaudoImagemServicoTarefa");
                            lcSenha.Text = lcCaminhoSelecionado;
                            // Written directly, so PastaMDF_LDF returns the chosen folder without
                            // the Banco de dados suffix that the setter would add.
                            _pastaMDF_LDF = lcCaminhoSelecionado;
                            break;
                        default:
                            _pastaInstalacao = lcCaminhoSelecionado;
                            txtPastaInstalacao.Text = _pastaInstalacao;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception while finding or filling the controls is shown to the user instead
                // of escaping the click handler.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region btnInstalar_Click Iniciar o processo de instalação
        private void btnInstalar_Click(object sender, RoutedEventArgs e)
        {
            // The install work happens in the subscriber; this handler only raises the event with
            // this control as sender.
            OnBtnInstalarClick(this, EventArgs.Empty);
        }
        #endregion
        #region btnMesclar_Click Mesclar banco de dados
        private void btnMesclar_Click(object sender, RoutedEventArgs e)
        {
            // Like the other button handlers below, this raises its event with this control as
            // sender and does no work itself.
            OnBtnMesclarClick(this, EventArgs.Empty);
        } 
        #endregion
        #region btnLigarServico_Click ligar o serviço de tarefa
        private void btnLigarServico_Click(object sender, RoutedEventArgs e)
        {
            OnServicoLigarClick(this, EventArgs.Empty);
        } 
        #endregion
        #region btnBancoDeDados_Click Acionar o banco de dados
        
        private void btnBancoDeDados_Click(object sender, RoutedEventArgs e)
        {
            OnBancoDeDadosClick(this, EventArgs.Empty);
        }
        #endregion
        #region btnAKServicoTarefaAtualizar_Click Atualizar banco de dados aks tarefa
        private void btnAKServicoTarefaAtualizar_Click(object sender, RoutedEventArgs e)
        {
            OnAKServicoTarefaAtualizarClick(this, EventArgs.Empty);
        }
        #endregion
        #region btnAndamentoVerificar_Click Verificar andamento
        private void btnAndamentoVerificar_Click(object sender, RoutedEventArgs e)
        {
            OnAndamentoVerificarClick(this, EventArgs.Empty);
        } 
        #endregion
        #region Eventos
        #region Evento onBtnInstalarClick
        /// <summary> 
        /// evento que é chamado quado o botão instalar é acionado
        /// </summary> 
        public event EventHandler OnBtnInstalarClick;
        #endregion
        #region Evento OnBtnMesclarClick
        /// <summary> 
        /// evento que é chamado quado o botão mesclar é acionado
        /// </summary> 
        public event EventHandler OnBtnMesclarClick;
        #endregion
        #region Evento OnBancoDeDadosClick
        /// <summary> 
        /// evento que é chamado quado o botão BD é acionado
        /// </summary> 
        public event EventHandler OnBancoDeDadosClick;
        #endregion
        #region Evento OnServicoLigarClick
        /// <summary> 
        /// evento que é chamado quando o botão ligar serviço é acionado
        /// </summary> 
        public event EventHandler OnServicoLigarClick;
        #endregion
        #region Evento OnAKServicoTarefaAtualizarClick
        /// <summary> 
        /// evento que é chamado quado o botão de atualizar o aks_servico_tarefa é acionado
        /// </summary> 
        public event EventHandler OnAKServicoTarefaAtualizarClick;
        #endregion
        #region Evento OnAndamentoVerificarClick
        /// <summary> 
        /// evento que é chamado para ver o andamento
        /// </summary> 
        public event EventHandler OnAndamentoVerificarClick; 
        #endregion
        #endregion
    }
}
