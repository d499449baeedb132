/*
 * Main window of a setup wizard that installs, configures and starts a set of Windows services and
 * their database. The constructor derives the product, services and installers folders from the
 * program's own location, then Iniciar builds the step header and three stacked user controls,
 * wires their events and starts LIServicosRegistrar1. The flow runs in order: database
 * credentials, then login, then the service checklist filled with license data, then installing,
 * restoring the database, updating the config, starting the services and watching progress. The
 * folder fields and the values LIServicosRegistrar1 gathers at login (PastaInstalacao,
 * IdCOMEmpresa, Token, Chave, AKPerfilAppVersao1) are the state these later steps depend on.
 */
using System;
using System.Windows.Controls;
using System.Security.Principal;
using LaudoImagemServicosRegistrar.Classes;
using System.Windows;
using QuavaNix;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Configuration;
using System.ServiceProcess;
using System.Threading;
using System.Text;
using AKIO = NORNERIO.Util;

namespace LaudoImagemServicosRegistrar
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Step header plus the three content controls. All three content controls share the
        /// UCDados panel, and only one is made visible at a time by toggling Visibility.
        /// </summary>
        UC.UCTabSetaGerenciador UCTabSetaGerenciador1;
        UC.UCBancoDeDados UCBancoDeDados1;
        UC.UCServicosRegistrar UCServicosRegistrar1;
        UC.UCLicencaEndoscopia UCLicencaEndoscopia1;

        /// <summary>
        /// Coordinates the start and login sequence and raises OnLoginCompleto, OnIniciarErro and
        /// OnLicencaEndoscopia. After login it holds the install folder, company id, token, key and
        /// app profile that later steps read.
        /// </summary>
        LaudoImagemServicosRegistrar.Classes.LIServicosRegistrar LIServicosRegistrar1;
        /// <summary>
        /// Dialog for the registration data. It is recreated on each merge click, and its OK
        /// handler registers through LogMeInReg1.
        /// </summary>
        Forms.FrmLogMeInDados FrmLogMeInDados1;
        /// <summary>
        /// Progress dialog. It is non-null only while shown, so the check in
        /// OnAndamentoVerificarClick stops a second one from opening.
        /// </summary>
        Forms.FrmAndamentoVerificar FrmAndamentoVerificar1;
        LogMeInReg LogMeInReg1;

        /// <summary>
        /// Folder paths stay empty until the constructor finds the install marker in pastaAtual. If
        /// the marker is missing, they stay empty for the life of the window.
        /// </summary>
        string pastaLaudoImagem = string.Empty;
        string pastaAtual = string.Empty;
        string pastaServicos = string.Empty;
        string pastaInstaladores = string.Empty;

        public MainWindow()
        {
            InitializeComponent();

            // Subscribed before the folder check, so the time prompt still appears when the folder
            // check fails and the constructor returns early.
            this.ContentRendered += new EventHandler(MainWindow_ContentRendered);
            pastaAtual = AppDomain.CurrentDomain.BaseDirectory;

            string[] pars = Environment.GetCommandLineArgs();
            Estatica.ExibirMensagens = false;

            // Each argument is split on '='. Only the key part is checked, and only "MENSAGEM" is
            // acted on. The first element of GetCommandLineArgs is the program path, and it falls
            // through to the default case.
            foreach (string par in pars)
            {
                string[] nv = par.Split('=');
                switch (nv[0])
                {
                    case "MENSAGEM":
                        Estatica.ExibirMensagens = true;
                        break;
                    default:
                        break;
                }
            }
            
            Estatica.Mensagem("pastaAtual=" + pastaAtual);

            // The match ignores case because both sides are upper-cased. Example:
            // "C:\LaudoImagem\Servicos\ServicosInstalador\" gives a pos of 14, so pastaLaudoImagem
            // becomes "C:\LaudoImagem". The services folder is then "C:\LaudoImagem\Servicos" and
            // the installers folder is "C:\LaudoImagem\Servicos\ServicosInstalador\Instaladores".
            int pos = this.pastaAtual.ToUpper().IndexOf(@"\SERVICOS\SERVICOSINSTALADOR");
            Estatica.Mensagem("Pos=" + pos.ToString());
            // Without the marker, the window returns before Iniciar. No controls are created and
            // no events are wired, so the wizard cannot proceed.
            if (pos < 0)
            {
                MessageBox.Show("este programa não foi instalado na pasta de Servicos do Laudo & Imagem.");
                return;
            }

            this.pastaLaudoImagem = this.pastaAtual.Substring(0, pos);
            Estatica.Mensagem("pastaLaudoImagem=" + pastaLaudoImagem);
            pastaServicos = string.Format(@"{0}\Servicos", this.pastaLaudoImagem);
            Estatica.Mensagem("pastaServicos=" + pastaServicos);
            this.pastaInstaladores = string.Format(@"{0}\Servicos\ServicosInstalador\Instaladores", this.pastaLaudoImagem);
            Estatica.Mensagem("pastaInstaladores=" + pastaInstaladores);

            Iniciar();
        }

        /// <summary>
        /// Creates and wires every control before calling LIServicosRegistrar1.Iniciar. Events
        /// raised during start-up, such as an error or the license notice, therefore already have
        /// handlers.
        /// </summary>
        private void Iniciar()
        {
            UCTabSetaGerenciador1 = new UC.UCTabSetaGerenciador();
            UCTab.Children.Add(UCTabSetaGerenciador1);
            List<string> ListaTitulos = new List<string>();
            ListaTitulos.Add("Banco de Dados");
            ListaTitulos.Add("Registro dos Serviços");
            // The index and the title list are set before Atualizar, so the header draws two steps
            // with the first one highlighted.
            UCTabSetaGerenciador1.IndexSelecionado = 0;
            UCTabSetaGerenciador1.ListaTitulos = ListaTitulos;
            UCTabSetaGerenciador1.Atualizar();

            UCBancoDeDados1 = new UC.UCBancoDeDados();
            UCDados.Children.Add(UCBancoDeDados1);

            UCServicosRegistrar1 = new UC.UCServicosRegistrar();
            UCDados.Children.Add(UCServicosRegistrar1);
            // The checklist and license panels start hidden, so the database form is the only
            // content visible at first.
            UCServicosRegistrar1.Visibility = Visibility.Hidden;

            UCLicencaEndoscopia1 = new UC.UCLicencaEndoscopia();
            UCDados.Children.Add(UCLicencaEndoscopia1);
            UCLicencaEndoscopia1.Visibility = Visibility.Hidden;

            LIServicosRegistrar1 = new LIServicosRegistrar();
            LIServicosRegistrar1.OnLoginCompleto += new EventHandler(LiServicosRegistrar1_OnLoginCompleto);
            LIServicosRegistrar1.OnIniciarErro += new EventHandler(LIServicosRegistrar1_OnIniciarErro);
            LIServicosRegistrar1.OnLicencaEndoscopia += new EventHandler(LIServicosRegistrar1_OnLicencaEndoscopia);

            UCBancoDeDados1.OnBtnAvancarClick += new EventHandler(UCBancoDeDados1_OnBtnAvancarClick);
            UCLicencaEndoscopia1.OnBtnReinicarInstalacaoClick += new EventHandler(UCLicencaEndoscopia1_OnBtnReinicarInstalacaoClick);

            UCServicosRegistrar1.OnBtnInstalarClick += new EventHandler(UCServicosRegistrar1_OnBtnInstalarClick);
            UCServicosRegistrar1.OnBtnMesclarClick += new EventHandler(UCServicosRegistrar1_OnBtnMesclarClick);
            UCServicosRegistrar1.OnBancoDeDadosClick += new EventHandler(UCServicosRegistrar1_OnBancoDeDadosClick);
            UCServicosRegistrar1.OnServicoLigarClick += new EventHandler(UCServicosRegistrar1_OnServicoLigarClick);
            UCServicosRegistrar1.OnAKServicoTarefaAtualizarClick += new EventHandler(UCServicosRegistrar1_OnAKServicoTarefaAtualizarClick);
            UCServicosRegistrar1.OnAndamentoVerificarClick += new EventHandler(UCServicosRegistrar1_OnAndamentoVerificarClick);

            LogMeInReg1 = new LogMeInReg();
            LogMeInReg1.OnLogMeInErro += new EventHandler(LogMeInReg1_OnLogMeInErro);
            LogMeInReg1.OnLogMeInSucesso += new EventHandler(LogMeInReg1_OnLogMeInSucesso);
            LogMeInReg1.OnLogMeInMescladoErro += new EventHandler(LogMeInReg1_OnLogMeInMescladoErro);
            LogMeInReg1.OnLogMeInMescladoSucesso += new EventHandler(LogMeInReg1_OnLogMeInMescladoSucesso);
            // Started last, after all handlers are in place. The login completion event later
            // leads to Avancar and UCServicosRegistrarMontar.
            LIServicosRegistrar1.Iniciar();

        }

        /// <summary>
        /// Moves the header to the second step and swaps the database form for the service
        /// checklist.
        /// </summary>
        private void Avancar()
        {
            UCTabSetaGerenciador1.Selecionar(1);
            UCBancoDeDados1.Visibility = Visibility.Hidden;
            UCServicosRegistrar1.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Runs one msiexec installer per checked entry, in list order. Any exception stops the
        /// loop and propagates to OnBtnInstalarClick.
        /// </summary>
        private void Instalar()
        {
            string parametro = string.Empty;
            foreach (var item in UCServicosRegistrar1.ListaAKAppCheckBoxColSelecionado)
            {
                // Converts the item's installer value to its number and parses that back into
                // eInstaladorServico. If parsing fails, s2 keeps the enum's default value.
                string s1 = ((int)item.EInstaladorServico).ToString();
                eInstaladorServico s2;
                Enum.TryParse(s1, out s2);
                try
                {
                    switch (s2)
                    {
                        case eInstaladorServico.LaudoImagemBackupServico:
                        case eInstaladorServico.LaudoImagemLaudoNetServico:
                        case eInstaladorServico.LaudoImagemFinanceiroServico:
                            // These services get the INSTALL_DIR extra argument pointed at the
                            // services folder. LaudoImagemSuporteRemoto gets the RUN extra
                            // instead. LaudoImagemServicoTarefa launches nothing here, because its
                            // database is restored separately by OnBancoDeDadosClick.
                            parametro = ParametrosInstalacao(s2, true, eParametroExtraInstalacao.INSTALL_DIR);
                            WPFUtil.ProcessIniciar("msiexec.exe", parametro, 0);
                            break;
                        case eInstaladorServico.LaudoImagemAtualizacaoServico:
                        case eInstaladorServico.LaudoImagemParaleloServico:
                            parametro = ParametrosInstalacao(s2, true, eParametroExtraInstalacao.INSTALL_DIR);
                            WPFUtil.ProcessIniciar("msiexec.exe", parametro, 0);
                            break;
                        case eInstaladorServico.LaudoImagemSuporteRemoto:
                            parametro = ParametrosInstalacao(s2, true, eParametroExtraInstalacao.RUN);
                            WPFUtil.ProcessIniciar("msiexec.exe", parametro, 0);
                            break;
                        case eInstaladorServico.LaudoImagemServicoTarefa:
                            break;
                        default:
                            break;
                    }
                    // Waits three seconds after each checked entry, including ones that launch
                    // nothing, before starting the next installer.
                    Thread.Sleep(3000);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds the msiexec argument string. Example: LaudoImagemBackupServico with INSTALL_DIR
        /// gives ` /passive /i "&lt;pastaInstaladores&gt;\LaudoImagemBackupServico" ` followed by
        /// the INSTALL_DIR pattern with {0} replaced by the services folder. The package path uses
        /// the enum name exactly as it is, and nothing else is added to it.
        /// </summary>
        private string ParametrosInstalacao(eInstaladorServico peInstaladorServico, bool pInstalarNaPastaDeServicos, eParametroExtraInstalacao peParametroExtraInstalacao)
        {
            // When pInstalarNaPastaDeServicos is false, the directory placed into the INSTALL_DIR
            // pattern is empty.
            string IDIR = pInstalarNaPastaDeServicos ? this.pastaServicos : "";
            string strParametro = string.Empty;
            string strExtra = string.Empty;
            switch (peParametroExtraInstalacao)
            {
                case eParametroExtraInstalacao.RUN:
                    strExtra = ParametroExtraInstalacao.Obter(eParametroExtraInstalacao.RUN);
                    break;
                case eParametroExtraInstalacao.INSTALL_DIR:
                    strExtra = string.Format(ParametroExtraInstalacao.Obter(eParametroExtraInstalacao.INSTALL_DIR), IDIR);
                    break;
                // Any other extra value leaves strExtra empty, so only "/passive /i" and the
                // package path are passed.
                default:
                    break;
            }

            strParametro = string.Format(" /passive /i \"{0}\\{1}\" {2}", pastaInstaladores, peInstaladorServico.ToString(), strExtra);
            return strParametro;
        }

        /// <summary>
        /// Returns true, and unlocks the restore button, only when AKServicoTarefaExiste reports
        /// false. The result both selects and enables checklist entry 4.
        /// </summary>
        private bool AKServicoTarefaExibir()
        {
            if (!this.AKServicoTarefaExiste())
            {
                UCServicosRegistrar1.btnBancoDeDados.IsEnabled = true;
                UCServicosRegistrar1.txtAKServicoTarefaInstalado.Visibility = Visibility.Hidden;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se o banco de dados AKServicoTarefa existe.
        /// </summary>
        /// <returns></returns>
        private bool AKServicoTarefaExiste()
        {
            // The outcome rests on opening a connection with ConnStringAKServicoTarefa. If any
            // exception is thrown while building or opening it, the result is false; otherwise it
            // is true.
            try
            {
                using (var con = new SqlConnection(ConnStringCSharp.ConnStringAKServicoTarefa))
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT db_id('AKServicoTarefa')", con))
                    {
                        con.Open();
                        con.Close();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cria a pasta para os backups do banco de dados.
        /// </summary>
        private void PastaBackupCriar()
        {
            // Creates the backup folder under the install folder chosen at login, then its
            // BancoBackup and BancoBackupZip subfolders. The parent is created first, and each
            // folder is created only if it is missing.
            string pastaBackupBanco = string.Format(@"{0}\Backup Banco de Dados", UCServicosRegistrar1.PastaInstalacao);
            string pastaBanco = string.Format(@"{0}\BancoBackup", pastaBackupBanco);
            string pastaBancoZip = string.Format(@"{0}\BancoBackupZip", pastaBackupBanco);
            if (!AKIO.AKIO.PastaExiste(pastaBackupBanco))
            {
                AKIO.AKIO.PastaCriar(pastaBackupBanco);
            }

            if (!AKIO.AKIO.PastaExiste(pastaBanco))
            {
                AKIO.AKIO.PastaCriar(pastaBanco);
            }
            if (!AKIO.AKIO.PastaExiste(pastaBancoZip))
            {
                AKIO.AKIO.PastaCriar(pastaBancoZip);
            }
        }

        /// <summary>
        /// Atualiza o banco de dados AKServicoTarefa.
        /// </summary>
        public void AKServicoTarefaAtualizar()
        {
            // Reads akservicotarefa.sql from the installers folder outside the try block. A
            // missing or unreadable script therefore throws to the caller, while errors from
            // running the SQL are shown here and not rethrown.
            string sql = File.ReadAllText(string.Format(@"{0}\akservicotarefa.sql", pastaInstaladores));
            try
            {
                WPFUtil.ExecutarSQLNoBanco(ConnStringCSharp.ConnStringAKServicoTarefa, sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Erro ao atualizar AKervicoTarefa: \n\n{0}", ex.Message));
            }
        }

        /// <summary>
        /// Exibe o horário UTC e o local para conferência.
        /// </summary>
        private void MainWindow_ContentRendered(object sender, EventArgs e)
        {
            // Shows UTC time, local time, their difference and the zone for the user to confirm,
            // each time the window's content is first rendered.
            FusoHorarioUTC fuso = WPFUtil.FusoHorario();
            StringBuilder texto = new StringBuilder();
            texto.Append("Verifique se o horário local está correto.\n\n");
            texto.AppendFormat("Hora UTC:       {0}\n", fuso.DataUTC);
            texto.AppendFormat("Hora Local:     {0}\n", fuso.DataLocal);
            texto.AppendFormat("Diferença:      {0}\n", fuso.Diferenca);
            texto.AppendFormat("Local:          {0}\n", fuso.Local);

            MessageBox.Show(texto.ToString());
        }


        /// <summary>
        /// Exibe erro.
        /// </summary>
        private void LIServicosRegistrar1_OnIniciarErro(object sender, EventArgs e)
        {
            MessageBox.Show(LIServicosRegistrar1.Erro);
        }

        /// <summary>
        /// Raised by LIServicosRegistrar1 after a successful login. It moves to the checklist step
        /// and fills it using the login data.
        /// </summary>
        private void LiServicosRegistrar1_OnLoginCompleto(object sender, EventArgs e)
        {
            Avancar();
            UCServicosRegistrarMontar();
        }

        /// <summary>
        /// Builds seven checklist entries, indexed 0 to 6. It then overwrites the sale type of the
        /// matching entries from the app profile returned at login, and passes the list to the
        /// control.
        /// </summary>
        private void UCServicosRegistrarMontar()
        {
            List<AKAppCheckBox> ListaAKAppCheckBoxCol = new List<AKAppCheckBox>();
            // The install folder from login is also the default folder for the database's data and
            // log files, and entry 4 shows it as its editable path.
            UCServicosRegistrar1.PastaInstalacao = LIServicosRegistrar1.PastaInstalacao;
            UCServicosRegistrar1.PastaMDF_LDF = LIServicosRegistrar1.PastaInstalacao;

            AKAppCheckBox AKAppCheckBox0 = new AKAppCheckBox();
            AKAppCheckBox0.Index = 0;
            // Entries 0 and 1 are required and locked. They start checked only when the service's
            // executable is not already in the services folder, so an existing install is not
            // reinstalled by default.
            AKAppCheckBox0.Selecionado = !this.VerificarSeEstaInstalado(eAKAppServico.AKAppAtualizacaoServico);
            AKAppCheckBox0.Habilitado = false;
            AKAppCheckBox0.Texto = "Atualizador dos serviços Laudo & Imagem (requerido)";
            AKAppCheckBox0.EInstaladorServico = eInstaladorServico.LaudoImagemAtualizacaoServico;
            AKAppCheckBox0.AppServico = eAKAppServico.AKAppAtualizacaoServico;
            AKAppCheckBox0.TipoVenda = eAKPerfilAppModuloTipoVenda.SemLicenca;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox0);

            AKAppCheckBox AKAppCheckBox1 = new AKAppCheckBox();
            AKAppCheckBox1.Index = 1;
            AKAppCheckBox1.Selecionado = !this.VerificarSeEstaInstalado(eAKAppServico.AKAppParaleloServico);
            AKAppCheckBox1.Habilitado = false;
            AKAppCheckBox1.Texto = "Paralelo - atualizador do serviço LaudoImagemAtualizacao (requerido)";
            AKAppCheckBox1.EInstaladorServico = eInstaladorServico.LaudoImagemParaleloServico;
            AKAppCheckBox1.AppServico = eAKAppServico.AKAppParaleloServico;
            AKAppCheckBox1.TipoVenda = eAKPerfilAppModuloTipoVenda.SemLicenca;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox1);

            AKAppCheckBox AKAppCheckBox2 = new AKAppCheckBox();
            AKAppCheckBox2.Index = 2;
            AKAppCheckBox2.Selecionado = true;
            AKAppCheckBox2.Habilitado = true;
            AKAppCheckBox2.Texto = "Backup na nuvem - serviço automático de envio de arquivos para a nuvem";
            AKAppCheckBox2.EInstaladorServico = eInstaladorServico.LaudoImagemBackupServico;
            AKAppCheckBox2.AppServico = eAKAppServico.AKBackupBancoDeDadosServico;
            AKAppCheckBox2.TipoVenda = eAKPerfilAppModuloTipoVenda.SemLicenca;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox2);

            AKAppCheckBox AKAppCheckBox3 = new AKAppCheckBox();
            AKAppCheckBox3.Index = 3;
            AKAppCheckBox3.Selecionado = true;
            AKAppCheckBox3.Habilitado = true;
            AKAppCheckBox3.Texto = "LaudoNet - publicação automática de laudos no site da empresa";
            AKAppCheckBox3.EInstaladorServico = eInstaladorServico.LaudoImagemLaudoNetServico;
            AKAppCheckBox3.AppServico = eAKAppServico.LaudoNetClientService;
            AKAppCheckBox3.TipoVenda = eAKPerfilAppModuloTipoVenda.SemLicenca;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox3);

            // Must run before entry 4 is built. Its result decides whether the database entry is
            // checked and enabled, and it also enables the restore button as a side effect.
            bool b = this.AKServicoTarefaExibir();
            AKAppCheckBox AKAppCheckBox4 = new AKAppCheckBox();
            AKAppCheckBox4.Index = 4;
            AKAppCheckBox4.Selecionado = b;
            AKAppCheckBox4.Habilitado = b;
            AKAppCheckBox4.Texto = "AKServicoTarefa - Banco de dados utilizado para o LaudoNet";
            AKAppCheckBox4.EInstaladorServico = eInstaladorServico.LaudoImagemServicoTarefa;
            AKAppCheckBox4.LabelDoTextBox = "Caminho de instalação do Banco:";
            AKAppCheckBox4.TextBoxTexto = string.Format("{0}", UCServicosRegistrar1.PastaMDF_LDF);
            AKAppCheckBox4.ButtonContent = "...";
            AKAppCheckBox4.AppServico = eAKAppServico.NAO_SE_APLICA;
            AKAppCheckBox4.TipoVenda = eAKPerfilAppModuloTipoVenda.Nao_se_aplica;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox4);

            AKAppCheckBox AKAppCheckBox5 = new AKAppCheckBox();
            AKAppCheckBox5.Index = 5;
            AKAppCheckBox5.Selecionado = true;
            AKAppCheckBox5.Habilitado = true;
            AKAppCheckBox5.Texto = "Financeiro Laudo & Imagem - integração";
            AKAppCheckBox5.EInstaladorServico = eInstaladorServico.LaudoImagemFinanceiroServico;
            AKAppCheckBox5.AppServico = eAKAppServico.AKFinanceiroServico;
            AKAppCheckBox5.TipoVenda = eAKPerfilAppModuloTipoVenda.SemLicenca;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox5);

            AKAppCheckBox AKAppCheckBox6 = new AKAppCheckBox();
            AKAppCheckBox6.Index = 6;
            // The remote support entry is the only enabled entry that starts unchecked.
            AKAppCheckBox6.Selecionado = false;
            AKAppCheckBox6.Habilitado = true;
            AKAppCheckBox6.Texto = "Suporte Remoto - acesso remoto para suporte aos programas do pacote Laudo & Imagem";
            AKAppCheckBox6.EInstaladorServico = eInstaladorServico.LaudoImagemSuporteRemoto;
            AKAppCheckBox6.AppServico = eAKAppServico.NAO_SE_APLICA;
            AKAppCheckBox6.TipoVenda = eAKPerfilAppModuloTipoVenda.Nao_se_aplica;
            ListaAKAppCheckBoxCol.Add(AKAppCheckBox6);

            bool EncontradoOItem = false;
            // For each app in the profile, the inner loop scans the checklist until the first
            // entry whose AppServico matches IdApp. That entry's TipoVenda is set from
            // IdAppTipoVenda, and the scan stops, so one app updates at most one entry. Example:
            // an app whose IdApp equals (int)AKFinanceiroServico updates entry 5.
            for (int i = 0; i < LIServicosRegistrar1.AKPerfilAppVersao1.Aplicativos.Count; i++)
            {
                foreach (var item in ListaAKAppCheckBoxCol)
                {
                    switch (item.EInstaladorServico)
                    {
                        case eInstaladorServico.LaudoImagemAtualizacaoServico:
                        case eInstaladorServico.LaudoImagemParaleloServico:
                        case eInstaladorServico.LaudoImagemLaudoNetServico:
                        case eInstaladorServico.LaudoImagemFinanceiroServico:
                            if ((int)item.AppServico == LIServicosRegistrar1.AKPerfilAppVersao1.Aplicativos[i].IdApp)
                            {
                                item.TipoVenda = (eAKPerfilAppModuloTipoVenda)LIServicosRegistrar1.AKPerfilAppVersao1.Aplicativos[i].IdAppTipoVenda;
                                EncontradoOItem = true;
                            }
                            break;
                        case eInstaladorServico.LaudoImagemBackupServico:
                            if (LIServicosRegistrar1.AKPerfilAppVersao1.Aplicativos[i].IdApp == (int)eAKAppServico.AKBackupBancoDeDadosServico)
                            {
                                item.TipoVenda = (eAKPerfilAppModuloTipoVenda)LIServicosRegistrar1.AKPerfilAppVersao1.Aplicativos[i].IdAppTipoVenda;
                                EncontradoOItem = true;
                            }
                            break;
                        // The database and remote support entries never match, so they keep the
                        // Nao_se_aplica sale type.
                        case eInstaladorServico.LaudoImagemServicoTarefa:
                        case eInstaladorServico.LaudoImagemSuporteRemoto:
                            break;
                        default:
                            break;
                    }

                    if (EncontradoOItem)
                    {
                        EncontradoOItem = false;
                        break;
                    }
                }

            }


            UCServicosRegistrar1.AppAdicionar(ListaAKAppCheckBoxCol);
        }
        /// <summary>
        /// Treats a service as installed when `&lt;services&gt;\&lt;Name&gt;\&lt;Name&gt;.exe`
        /// exists. Example: `...\Servicos\AKAppParaleloServico\AKAppParaleloServico.exe`.
        /// </summary>
        private bool VerificarSeEstaInstalado(eAKAppServico peAKAppServico)
        {
            string arquivo = string.Format(@"{0}\{1}\{2}.exe", pastaServicos, peAKAppServico.ToString(), peAKAppServico.ToString());
            return AKIO.AKIO.ArquivoExiste(arquivo);
        }

        private void LogMeInReg1_OnLogMeInSucesso(object sender, EventArgs e)
        {
            MessageBox.Show("Finalizado");
        }

        private void LogMeInReg1_OnLogMeInErro(object sender, EventArgs e)
        {
            // Reads the error from the object that raised the event. This local variable hides the
            // field of the same name.
            LogMeInReg LogMeInReg1 = (LogMeInReg)sender;
            MessageBox.Show(LogMeInReg1.Erro);
        }
        private void LogMeInReg1_OnLogMeInMescladoSucesso(object sender, EventArgs e)
        {
            MessageBox.Show("Mesclado com sucesso");
        }

        private void LogMeInReg1_OnLogMeInMescladoErro(object sender, EventArgs e)
        {
            MessageBox.Show("Erro=" + LogMeInReg1.Erro);
        }

        #region BANCO DE DADOS
        /// <summary>
        /// Acts only while the database form is visible. It builds an OLE DB connection string from
        /// the four text boxes, with the password wrapped in double quotes. It starts login with
        /// the LaudoImagem folder under the ProgramFiles environment folder as the install folder.
        /// </summary>
        private void UCBancoDeDados1_OnBtnAvancarClick(object sender, EventArgs e)
        {
            if (UCBancoDeDados1.Visibility == Visibility.Visible)
            {
                string s = string.Format(@"Provider=SQLOLEDB.1;Password=""{0}"";Persist Security Info=True;User ID={1};Initial Catalog={2};Network Library=DBMSSOCN;Data Source={3}", UCBancoDeDados1.txtSenha.Text, UCBancoDeDados1.txtUsuario.Text, UCBancoDeDados1.txtNomeBanco.Text, UCBancoDeDados1.txtServidor.Text);
                LIServicosRegistrar1.Iniciar(s, string.Format(@"{0}\LaudoImagem", Environment.GetEnvironmentVariable("programfiles")));
            }
        }
        #endregion


        /// <summary>
        /// Updates the connections on the remote side first, then runs the installers. Enabling the
        /// merge button is reached only if both steps finish without an exception; an installer
        /// failure is also shown by Instalar before it reaches this catch.
        /// </summary>
        private void UCServicosRegistrar1_OnBtnInstalarClick(object sender, EventArgs e)
        {
            try
            {
                LIServicosRegistrar1.AtualizarConexoesNoAdm(LIServicosRegistrar1.IdCOMEmpresa,
                    LIServicosRegistrar1.Token,
                    LIServicosRegistrar1.Chave);
                this.Instalar();
                UCServicosRegistrar1.HabilitarBtnMesclar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the license panel over the other controls and gives it the product root folder.
        /// </summary>
        private void LIServicosRegistrar1_OnLicencaEndoscopia(object sender, EventArgs e)
        {
            UCLicencaEndoscopia1.PastaLaudoImagem = this.pastaLaudoImagem;
            UCLicencaEndoscopia1.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// Hides the license panel and restarts the whole start and login sequence from the
        /// beginning.
        /// </summary>
        private void UCLicencaEndoscopia1_OnBtnReinicarInstalacaoClick(object sender, EventArgs e)
        {
            UCLicencaEndoscopia1.Visibility = Visibility.Hidden;
            LIServicosRegistrar1.Iniciar();
        }

        /// <summary>
        /// ShowDialog blocks until the OK handler sets DialogResult, which closes the modal window,
        /// or until the user closes it. The success message appears only when DialogResult is true.
        /// </summary>
        private void UCServicosRegistrar1_OnBtnMesclarClick(object sender, EventArgs e)
        {
            FrmLogMeInDados1 = new Forms.FrmLogMeInDados();
            FrmLogMeInDados1.OnFrmLogMeInDadosBtnOkClick += new EventHandler(FrmLogMeInDados1_OnFrmLogMeInDadosBtnOkClick);
            FrmLogMeInDados1.Owner = this;
            FrmLogMeInDados1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            FrmLogMeInDados1.ShowDialog();

            FrmLogMeInDados1.Close();
            if (FrmLogMeInDados1.DialogResult == true)
            {
                MessageBox.Show("LogMeIn registrado com sucesso!");
            }
        }

        private void FrmLogMeInDados1_OnFrmLogMeInDadosBtnOkClick(object sender, EventArgs e)
        {
            Forms.FrmLogMeInDados P = (Forms.FrmLogMeInDados)sender;
            LogMeInReg1.Registrar(P.txtResponsavel.Text,
                        P.txtCodigoCliente.Text,
                        P.txtEmpresa.Text,
                        P.txtProprietario.Text,
                        P.txtEstacaoServidor.Text,
                        pastaInstaladores);
            // True only when registration left Erro empty. Setting DialogResult also ends the
            // modal ShowDialog.
            P.DialogResult = LogMeInReg1.Erro == string.Empty;
        }

        /// <summary>
        /// Restores the database from AKServicoTarefa.bak in the installers folder. Its data and
        /// log files are placed in PastaMDF_LDF, which is created first if missing, using the
        /// server credentials from ConnStringCSharp.
        /// </summary>
        private void UCServicosRegistrar1_OnBancoDeDadosClick(object sender, EventArgs e)
        {
            string Servidor = ConnStringCSharp.Servidor;
            string Usuario = ConnStringCSharp.Usuario;
            string Senha = ConnStringCSharp.Senha;
            string AKServicoTarefa = "AKServicoTarefa";
            string BakFilePath = string.Format(@"{0}\AKServicoTarefa.bak", pastaInstaladores);
            string LogFilePath = string.Format(@"{0}\AKServicoTarefa_log.LDF", UCServicosRegistrar1.PastaMDF_LDF);
            string DataFilePath = string.Format(@"{0}\AKServicoTarefa.MDF", UCServicosRegistrar1.PastaMDF_LDF);

            if (!AKIO.AKIO.PastaExiste(UCServicosRegistrar1.PastaMDF_LDF))
            {
                AKIO.AKIO.PastaCriar(UCServicosRegistrar1.PastaMDF_LDF);
            }
            NORNERIO.BDBackupRestore.eBackupTipo eBackupTipo = NORNERIO.BDBackupRestore.eBackupTipo.BakComArquivos;
            // Wait limit for the restore, in seconds (600 seconds is ten minutes).
            int RestoreWaitTimeOut = 600; //seconds

            Classes.BancoDeDadosRestore BancoDeDadosRestore1 = new Classes.BancoDeDadosRestore();

            // Without the .bak file, nothing is restored and only a message is shown.
            if (AKIO.AKIO.ArquivoExiste(BakFilePath))
            {
                try
                {
                    BancoDeDadosRestore1.Restore(Servidor,
                                            Usuario,
                                            Senha,
                                            AKServicoTarefa,
                                            LogFilePath,
                                            DataFilePath,
                                            eBackupTipo,
                                            BakFilePath,
                                            RestoreWaitTimeOut);
                    MessageBox.Show("AKServicoTarefa instalado com sucesso!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("erro=" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Arquivo .BAK não localizado");
            }

        }

        /// <summary>
        /// Folder creation and config update errors are shown, but do not stop what follows. The
        /// two services are then started, the parallel one before the update one, and the progress
        /// dialog opens modally.
        /// </summary>
        private void UCServicosRegistrar1_OnServicoLigarClick(object sender, EventArgs e)
        {
            try
            {
                PastaBackupCriar();
                AppConfigAtualizar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            WPFUtil.LigarServico("AKAppParaleloServico");

            WPFUtil.LigarServico("AKAppAtualizacaoServico");

            this.VerificarAndamento();

        }

        /// <summary>
        /// Only exceptions that escape AKServicoTarefaAtualizar reach this catch, such as a failure
        /// reading the script file. SQL execution errors are already reported inside that method,
        /// and this handler then still shows the success text.
        /// </summary>
        private void UCServicosRegistrar1_OnAKServicoTarefaAtualizarClick(object sender, EventArgs e)
        {
            string msg = string.Empty;
            try
            {
                AKServicoTarefaAtualizar();
                msg = "AKServicoTarefa atualizado com sucesso";
            }
            catch (Exception ex)
            {
                msg = string.Format("Ocorreu um erro ao atualizar: {0}", ex.Message);
            }
            MessageBox.Show(msg);
        }

        /// <summary>
        /// Atualiza o arquivo de configuração do serviço AKAppAtualizacaoServico.
        /// </summary>
        public void AppConfigAtualizar()
        {
            // Edits the update service's own exe.config in the services folder, not this program's
            // configuration. If the file is missing, an exception goes to the caller.
            string pAppconfig = string.Format(@"{0}\AKAppAtualizacaoServico\AKAppAtualizacaoServico.exe.config", this.pastaServicos);
            try
            {
                if (!AKIO.AKIO.ArquivoExiste(pAppconfig))
                    throw new Exception(string.Format("Arquivo não encontrado: {0}", pAppconfig));

                System.Configuration.ExeConfigurationFileMap efileMap = new System.Configuration.ExeConfigurationFileMap();
                efileMap.ExeConfigFilename = pAppconfig;
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(efileMap, System.Configuration.ConfigurationUserLevel.None);

                // Each named connection string is removed and then added again. This replaces the
                // entry whether or not it existed, with the current LaudoImagem and
                // AKServicoTarefa connections and the SqlClient provider.
                config.ConnectionStrings.ConnectionStrings.Remove("LaudoImagem");
                config.ConnectionStrings.ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("LaudoImagem", ConnStringCSharp.ConnStringLaudoImagem, "System.Data.SqlClient"));

                config.ConnectionStrings.ConnectionStrings.Remove("AKServicoTarefa");
                config.ConnectionStrings.ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("AKServicoTarefa", ConnStringCSharp.ConnStringAKServicoTarefa, "System.Data.SqlClient"));

                config.Save();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void UCServicosRegistrar1_OnAndamentoVerificarClick(object sender, EventArgs e)
        {
            // Opens the dialog only when none is currently shown, because VerificarAndamento
            // clears the field after the dialog closes.
            if (FrmAndamentoVerificar1 == null)
            {
                VerificarAndamento();
            }
        }

        /// <summary>
        /// Configures the dialog with the two folders and the company id, calls its Iniciar, and
        /// shows it modally. After it closes, its timer is stopped and the field is cleared so a
        /// new dialog can be opened later.
        /// </summary>
        private void VerificarAndamento()
        {
            FrmAndamentoVerificar1 = new Forms.FrmAndamentoVerificar();
            FrmAndamentoVerificar1.PastaServicos = this.pastaServicos;
            FrmAndamentoVerificar1.PastaInstaladores = this.pastaInstaladores;
            FrmAndamentoVerificar1.IdCOMEmpresa = LIServicosRegistrar1.IdCOMEmpresa;
            FrmAndamentoVerificar1.OnFrmAndamentoVerificarBtnOkClick += new System.EventHandler(FrmAndamentoVerificar1_OnFrmAndamentoVerificarBtnOkClick);
            FrmAndamentoVerificar1.Owner = this;
            FrmAndamentoVerificar1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            FrmAndamentoVerificar1.Iniciar();
            FrmAndamentoVerificar1.ShowDialog();
            FrmAndamentoVerificar1.timer1.Enabled = false;
            FrmAndamentoVerificar1 = null;
        }

        private void FrmAndamentoVerificar1_OnFrmAndamentoVerificarBtnOkClick(object sender, EventArgs e)
        {
            // Closes through the field, which is set for as long as the dialog is shown. This ends
            // ShowDialog in VerificarAndamento.
            FrmAndamentoVerificar1.Close();
        }

    }
}
