// Part of the SQL Server stand-in (see SqlServerNpgsqlFactory.cs): a command run by Npgsql. SQL
// text is first turned from T-SQL into PostgreSQL (TSql); a stored procedure is called by name as
// the PostgreSQL function of that name, its @-named parameters by name and OUTPUT ones filled
// from the function's result, as Npgsql does.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerNpgsql
{
    public sealed class SqlServerNpgsqlCommand : DbCommand
    {
        private readonly NpgsqlCommand comando = new NpgsqlCommand();
        private SqlServerNpgsqlConnection conexao;

        public override string CommandText { get; set; } = string.Empty;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override int CommandTimeout { get { return comando.CommandTimeout; } set { comando.CommandTimeout = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return conexao; }
            set
            {
                conexao = (SqlServerNpgsqlConnection)value;
                comando.Connection = conexao == null ? null : conexao.Conexao;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return comando.Parameters; } }
        protected override DbTransaction DbTransaction { get { return comando.Transaction; } set { comando.Transaction = (NpgsqlTransaction)value; } }

        public override void Cancel() { comando.Cancel(); }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return comando.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Preparado().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Preparado().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior pComportamento)
        {
            return Preparado().ExecuteReader(pComportamento);
        }

        private NpgsqlCommand Preparado()
        {
            comando.CommandType = CommandType;
            comando.CommandText = CommandType == CommandType.Text ? TSql.Traduzir(CommandText) : CommandText;
            return comando;
        }

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing) comando.Dispose();
            base.Dispose(pDisposing);
        }
    }
}
