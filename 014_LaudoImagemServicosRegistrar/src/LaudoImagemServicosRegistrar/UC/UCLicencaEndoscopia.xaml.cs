/*
 * Offers two actions on a license screen. One button launches LIConfiguracao.exe from the folder
 * held in PastaLaudoImagem. The other only raises OnBtnReinicarInstalacaoClick, so the hosting
 * window decides what restarting the installation means. PastaLaudoImagem must be set before the
 * configuration button is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AKIO = NORNERIO.Util;
using LaudoImagemServicosRegistrar.Classes;

namespace LaudoImagemServicosRegistrar.UC
{
    /// <summary>
    /// Interaction logic for UCLicencaEndoscopia.xaml
    /// </summary>
    public partial class UCLicencaEndoscopia : UserControl
    {
        #region Propriedades
        private string _pastaLaudoImagem = string.Empty;
        public string PastaLaudoImagem
        {
            get { return _pastaLaudoImagem; }
            set { _pastaLaudoImagem = value; }
        }
        #endregion
        #region Construtor
        public UCLicencaEndoscopia()
        {
            InitializeComponent();
        }
        #endregion
        #region Métodos

        #region btnAbrirConfiguracoes_Click Abrir janela de config.
        private void btnAbrirConfiguracoes_Click(object sender, RoutedEventArgs e)
        {
            LIConfiguracoesAbrir();
        }
        #endregion
        #region btnReinicarInstalacao_Click Abrir janela de instalação do zero
        private void btnReinicarInstalacao_Click(object sender, RoutedEventArgs e)
        {
            // Raised with this control as sender; the control itself performs no reinstall work.
            OnBtnReinicarInstalacaoClick(this, EventArgs.Empty);
        }
        #endregion
        #region LIConfiguracoesAbrir
        private void LIConfiguracoesAbrir()
        {
            // Builds the path as folder, backslash and file name; with an empty PastaLaudoImagem
            // it becomes "\LIConfiguracao.exe".
            string lcPath = string.Format(@"{0}\LIConfiguracao.exe", _pastaLaudoImagem, false);
            // When the file is absent, the user sees the path that was checked and no process
            // starts.
            if (AKIO.AKIO.ArquivoExiste(lcPath) == false)
            {
                MessageBox.Show(string.Format("Configurações.exe não foi localizado no caminho '{0}'.", lcPath));
                return;
            }
            WPFUtil.ProcessIniciar(lcPath);
        }
        #endregion
        #endregion
        #region Evento OnBtnReinicarInstalacaoClick
        /// <summary> 
        /// evento que é chamado quando o botão reiniciar instalação é acionado
        /// </summary> 
        public event EventHandler OnBtnReinicarInstalacaoClick;
        #endregion
    }   
}
