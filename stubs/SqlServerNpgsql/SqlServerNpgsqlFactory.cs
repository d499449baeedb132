// Stand-in for SQL Server (a server that can't be had here): an ADO.NET provider, invariant name
// "SqlServerNpgsql", that takes a SQL Server connection string and hands each command to
// PostgreSQL through Npgsql. A config registers it under <system.data><DbProviderFactories> and
// names it as providerName (Mono always answers its own SqlClient for System.Data.SqlClient).
// The databases it reaches are the scripts in stubs/sql, loaded by stubs/start.
using System.Data.Common;

namespace SqlServerNpgsql
{
    public sealed class SqlServerNpgsqlFactory : DbProviderFactory
    {
        public static readonly SqlServerNpgsqlFactory Instance = new SqlServerNpgsqlFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerNpgsqlConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlServerNpgsqlCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new Npgsql.NpgsqlParameter();
        }
    }
}
