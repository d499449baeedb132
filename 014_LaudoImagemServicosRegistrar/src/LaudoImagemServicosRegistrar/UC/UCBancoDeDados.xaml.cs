using System;
using System.Windows;
using System.Windows.Controls;

namespace LaudoImagemServicosRegistrar.UC
{
    /// <summary>
    /// Tela "Banco de Dados": servidor, banco, usuário e senha do SQL Server do Laudo e Imagem.
    /// </summary>
    public partial class UCBancoDeDados : UserControl
    {
        #region Construtor
        public UCBancoDeDados()
        {
            InitializeComponent();
        }
        #endregion
        #region btnAvancar_Click Entrar com o banco de dados informado
        private void btnAvancar_Click(object sender, RoutedEventArgs e)
        {
            OnBtnAvancarClick(this, EventArgs.Empty);
        }
        #endregion
        #region Evento OnBtnAvancarClick
        /// <summary> 
        /// evento que é chamado quando o botão avançar é acionado
        /// </summary> 
        public event EventHandler OnBtnAvancarClick;
        #endregion
    }
}
