// Part of the SQL Server stand-in (see SqlServerNpgsqlFactory.cs): a connection that reads a
// SQL Server connection string (Data Source, Initial Catalog, User Id, Password) and opens the
// PostgreSQL database of the same name on that host through Npgsql.
using System.Data;
using System.Data.Common;
using System.Transactions;
using Npgsql;

namespace SqlServerNpgsql
{
    public sealed class SqlServerNpgsqlConnection : DbConnection
    {
        private string connectionString = string.Empty;

        internal NpgsqlConnection Conexao { get; } = new NpgsqlConnection();

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                DbConnectionStringBuilder vSqlServer = new DbConnectionStringBuilder { ConnectionString = connectionString };
                NpgsqlConnectionStringBuilder vNpgsql = new NpgsqlConnectionStringBuilder();
                object vValor;
                // Only these four keys are read, and any other key, such as Server, Database or
                // Integrated Security, is silently ignored here, whereas SqlConnection accepts
                // those synonyms and throws on unknown keywords.
                if (vSqlServer.TryGetValue("Data Source", out vValor)) vNpgsql.Host = vValor.ToString();
                if (vSqlServer.TryGetValue("Initial Catalog", out vValor)) vNpgsql.Database = vValor.ToString();
                if (vSqlServer.TryGetValue("User Id", out vValor)) vNpgsql.Username = vValor.ToString();
                if (vSqlServer.TryGetValue("Password", out vValor)) vNpgsql.Password = vValor.ToString();
                Conexao.ConnectionString = vNpgsql.ConnectionString;
            }
        }

        public override string Database { get { return Conexao.Database; } }
        public override string DataSource { get { return Conexao.DataSource; } }
        public override string ServerVersion { get { return Conexao.ServerVersion; } }
        public override ConnectionState State { get { return Conexao.State; } }

        public override void Open() { Conexao.Open(); }
        public override void Close() { Conexao.Close(); }
        public override void ChangeDatabase(string pBanco) { Conexao.ChangeDatabase(pBanco); }
        public override void EnlistTransaction(Transaction pTransacao) { Conexao.EnlistTransaction(pTransacao); }

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel pNivel)
        {
            return Conexao.BeginTransaction(pNivel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerNpgsqlCommand { Connection = this };
        }

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing) Conexao.Dispose();
            base.Dispose(pDisposing);
        }
    }
}
