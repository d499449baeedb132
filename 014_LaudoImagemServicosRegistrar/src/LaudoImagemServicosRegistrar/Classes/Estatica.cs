using System.Windows;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Mensagens de acompanhamento do instalador, exibidas só quando ele é aberto com o parâmetro MENSAGEM.
    /// </summary>
    public static class Estatica
    {
        public static bool ExibirMensagens { get; set; }

        public static void Mensagem(string pMensagem)
        {
            if (ExibirMensagens)
            {
                MessageBox.Show(pMensagem);
            }
        }
    }
}
