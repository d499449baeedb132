using System.Configuration;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace AKBancoDeDados
{
    /// <summary>
    /// Conexões aos bancos de dados do produto, pelo Enterprise Library Data.
    /// </summary>
    public class bancoDeDados
    {
        /// <summary>
        /// Setting (appSettings) com o provedor ADO.NET de uma connection string literal de SQL Server;
        /// sem ele, System.Data.SqlClient.
        /// </summary>
        public const string cSQLServerProvedorChave = "AKBancoDeDadosSQLServerProvedor";

        /// <summary>
        /// O banco de dados da connection string pNome do arquivo de configuração, com o seu providerName.
        /// </summary>
        public static Database obterConexao(string pNome)
        {
            // A name missing from the configuration gives null, and ConnectionString then throws
            // NullReferenceException. ProviderName must be a registered invariant name, or
            // GetFactory throws.
            ConnectionStringSettings vConexao = ConfigurationManager.ConnectionStrings[pNome];
            return new GenericDatabase(vConexao.ConnectionString, DbProviderFactories.GetFactory(vConexao.ProviderName));
        }

        /// <summary>
        /// O banco de dados de uma connection string de SQL Server (a instância do cliente ou a própria).
        /// </summary>
        public static Database obterConexao(string pConnectionString, bancoDeDadosConfiguracao.eBancoDeDadosTipo peBancoDeDadosTipo)
        {
            // If the setting is absent, System.Data.SqlClient is used.
            string vProvedor = ConfigurationManager.AppSettings[cSQLServerProvedorChave] ?? "System.Data.SqlClient";
            return new GenericDatabase(pConnectionString, DbProviderFactories.GetFactory(vProvedor));
        }
    }
}
