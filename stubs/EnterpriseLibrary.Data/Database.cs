// Stand-in for Enterprise Library Data's Database (outside code that NuGet does not serve),
// written from its callers (011 and the GetSqlStringCommand callers): only the members they
// call, working on any DbProviderFactory. As the real one: a null value is sent as DBNull;
// outside a transaction each call opens its own connection, and a reader closes it when it is
// disposed; inside a TransactionScope one open connection per database serves the whole scope.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private static readonly Dictionary<Transaction, Dictionary<string, DbConnection>> conexoesPorTransacao = new Dictionary<Transaction, Dictionary<string, DbConnection>>();
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        protected Database(string pConnectionString, DbProviderFactory pFactory)
        {
            connectionString = pConnectionString;
            factory = pFactory;
        }

        public DbCommand GetStoredProcCommand(string pNome)
        {
            return ComandoCriar(CommandType.StoredProcedure, pNome);
        }

        public DbCommand GetSqlStringCommand(string pSql)
        {
            return ComandoCriar(CommandType.Text, pSql);
        }

        public void AddInParameter(DbCommand pComando, string pNome, DbType pTipo, object pValor)
        {
            ParametroAdicionar(pComando, pNome, pTipo, ParameterDirection.Input, 0, pValor);
        }

        public void AddOutParameter(DbCommand pComando, string pNome, DbType pTipo, int pTamanho)
        {
            ParametroAdicionar(pComando, pNome, pTipo, ParameterDirection.Output, pTamanho, null);
        }

        public int ExecuteNonQuery(DbCommand pComando)
        {
            return Executar(pComando, c => c.ExecuteNonQuery());
        }

        public object ExecuteScalar(DbCommand pComando)
        {
            return Executar(pComando, c => c.ExecuteScalar());
        }

        public IDataReader ExecuteReader(DbCommand pComando)
        {
            DbConnection vConexao = ConexaoDaTransacaoObter();
            if (vConexao != null)
            {
                pComando.Connection = vConexao;
                return pComando.ExecuteReader();
            }
            vConexao = ConexaoAbrir();
            try
            {
                pComando.Connection = vConexao;
                return pComando.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                vConexao.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Neither GetStoredProcCommand nor GetSqlStringCommand checks its text in this stub: a
        /// null or empty procedure name or SQL string still gives a command. Enterprise Library's
        /// Database throws ArgumentException for either.
        /// </summary>
        private DbCommand ComandoCriar(CommandType pTipo, string pTexto)
        {
            DbCommand vComando = factory.CreateCommand();
            vComando.CommandType = pTipo;
            vComando.CommandText = pTexto;
            return vComando;
        }

        private static void ParametroAdicionar(DbCommand pComando, string pNome, DbType pTipo, ParameterDirection pDirecao, int pTamanho, object pValor)
        {
            DbParameter vParametro = pComando.CreateParameter();
            vParametro.ParameterName = pNome;
            vParametro.DbType = pTipo;
            vParametro.Direction = pDirecao;
            vParametro.Size = pTamanho;
            vParametro.Value = pValor ?? DBNull.Value;
            pComando.Parameters.Add(vParametro);
        }

        private T Executar<T>(DbCommand pComando, Func<DbCommand, T> pExecucao)
        {
            DbConnection vConexao = ConexaoDaTransacaoObter();
            if (vConexao != null)
            {
                pComando.Connection = vConexao;
                return pExecucao(pComando);
            }
            using (vConexao = ConexaoAbrir())
            {
                pComando.Connection = vConexao;
                return pExecucao(pComando);
            }
        }

        private DbConnection ConexaoAbrir()
        {
            DbConnection vConexao = factory.CreateConnection();
            vConexao.ConnectionString = connectionString;
            vConexao.Open();
            return vConexao;
        }

        // The scope's connection to this database, opened (and so enlisted) on first use and
        // disposed when the transaction ends; null outside a transaction.
        private DbConnection ConexaoDaTransacaoObter()
        {
            Transaction vTransacao = Transaction.Current;
            if (vTransacao == null)
                return null;
            lock (conexoesPorTransacao)
            {
                Dictionary<string, DbConnection> vConexoes;
                if (!conexoesPorTransacao.TryGetValue(vTransacao, out vConexoes))
                {
                    vConexoes = new Dictionary<string, DbConnection>();
                    conexoesPorTransacao.Add(vTransacao, vConexoes);
                    vTransacao.TransactionCompleted += TransacaoConcluida;
                }
                DbConnection vConexao;
                if (!vConexoes.TryGetValue(connectionString, out vConexao))
                {
                    vConexao = ConexaoAbrir();
                    vConexoes.Add(connectionString, vConexao);
                }
                return vConexao;
            }
        }

        private static void TransacaoConcluida(object pOrigem, TransactionEventArgs pArgs)
        {
            Dictionary<string, DbConnection> vConexoes;
            lock (conexoesPorTransacao)
            {
                if (!conexoesPorTransacao.TryGetValue(pArgs.Transaction, out vConexoes))
                    return;
                conexoesPorTransacao.Remove(pArgs.Transaction);
            }
            foreach (DbConnection vConexao in vConexoes.Values)
                vConexao.Dispose();
        }
    }
}
