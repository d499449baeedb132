using System;
using System.Windows;

namespace LaudoImagemServicosRegistrar.Forms
{
    /// <summary>
    /// Dados do suporte remoto (LogMeIn) desta máquina; o OK os entrega a quem abriu a janela.
    /// </summary>
    public partial class FrmLogMeInDados : Window
    {
        public FrmLogMeInDados()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            OnFrmLogMeInDadosBtnOkClick(this, EventArgs.Empty);
        }

        public event EventHandler OnFrmLogMeInDadosBtnOkClick;
    }
}
