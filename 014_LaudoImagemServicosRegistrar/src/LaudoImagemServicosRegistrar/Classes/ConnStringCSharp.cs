using System.Data.Common;
using System.Data.SqlClient;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Connection strings do SqlClient (C#) tiradas da connection string OLE DB (SQLOLEDB) da tela Banco de Dados:
    /// a do banco do Laudo &amp; Imagem e a do AKServicoTarefa, no mesmo servidor e com o mesmo usuário.
    /// </summary>
    public static class ConnStringCSharp
    {
        #region Propriedades
        public static string Servidor { get; private set; } = string.Empty;
        public static string Usuario { get; private set; } = string.Empty;
        public static string Senha { get; private set; } = string.Empty;
        public static string ConnStringLaudoImagem { get; private set; } = string.Empty;
        public static string ConnStringAKServicoTarefa { get; private set; } = string.Empty;
        #endregion

        #region Atualizar
        public static void Atualizar(string pConnStringOleDb)
        {
            DbConnectionStringBuilder vOleDb = new DbConnectionStringBuilder { ConnectionString = pConnStringOleDb };
            Servidor = vOleDb["Data Source"].ToString();
            Usuario = vOleDb["User ID"].ToString();
            Senha = vOleDb["Password"].ToString();
            ConnStringLaudoImagem = ConnStringObter(vOleDb["Initial Catalog"].ToString());
            ConnStringAKServicoTarefa = ConnStringObter("AKServicoTarefa");
        }

        private static string ConnStringObter(string pBancoDeDados)
        {
            SqlConnectionStringBuilder vSqlClient = new SqlConnectionStringBuilder();
            vSqlClient.DataSource = Servidor;
            vSqlClient.InitialCatalog = pBancoDeDados;
            vSqlClient.UserID = Usuario;
            vSqlClient.Password = Senha;
            return vSqlClient.ConnectionString;
        }
        #endregion
    }
}
