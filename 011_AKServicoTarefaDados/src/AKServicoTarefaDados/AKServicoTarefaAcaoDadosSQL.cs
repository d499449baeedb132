/*
 * Reads and writes task action records through SQL Server stored procedures using the Enterprise
 * Library Data block. Each method gets a Database from bancoDeDados.obterConexao, builds a stored
 * procedure command, adds typed parameters and runs it with ExecuteNonQuery, ExecuteReader or
 * ExecuteScalar; no state is kept between calls. Collection methods create one object per result
 * row, fill it through the shared private mapper dataReaderParaClasse and append it to the
 * caller's list. Count, index and aggregate methods convert one scalar result to int, and the
 * aggregates reuse generic procedures by passing the table name as text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace AKServicoTarefaDados
{
    /// <summary>
    /// Has no fields, so instances are interchangeable and every call builds and runs its own
    /// command.
    /// </summary>
    public class AKServicoTarefaAcaoDadosSQL : IAKServicoTarefaAcaoDados
    {
        public AKServicoTarefaAcaoDadosSQL()
        {
        }

        public void Adicionar(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoAdicionar");
            // The key is declared as an output parameter of size 0 with no input value; the
            // procedure supplies it.
            vDatabase.AddOutParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, 0);
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaSistema);
            vDatabase.AddInParameter(vCommand, "@Nome", DbType.String, pAKServicoTarefaAcao.Nome);
            vDatabase.AddInParameter(vCommand, "@Descricao", DbType.String, pAKServicoTarefaAcao.Descricao);
            vDatabase.AddInParameter(vCommand, "@MinutosProximaTentativa", DbType.Int32, pAKServicoTarefaAcao.MinutosProximaTentativa);
            vDatabase.AddInParameter(vCommand, "@EnviarEmailAposTentativas", DbType.Int32, pAKServicoTarefaAcao.EnviarEmailAposTentativas);
            vDatabase.ExecuteNonQuery(vCommand);
            // The output value is read back through its string form and written to the object, so
            // the caller's instance now carries the database key; a DBNull there becomes an empty
            // string and Convert.ToInt32 throws FormatException.
            pAKServicoTarefaAcao.IdAKServicoTarefaAcao = System.Convert.ToInt32(vCommand.Parameters["@IdAKServicoTarefaAcao"].Value.ToString());
            // Marks the object as matching the stored row after a successful insert; nothing is
            // changed if ExecuteNonQuery throws first.
            pAKServicoTarefaAcao.RegistroAlterado = false;
        }

        public void Atualizar(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoAtualizar");
            // The row is identified by the object's current key, and every other property is sent
            // as its new value.
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaAcao);
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaSistema);
            vDatabase.AddInParameter(vCommand, "@Nome", DbType.String, pAKServicoTarefaAcao.Nome);
            vDatabase.AddInParameter(vCommand, "@Descricao", DbType.String, pAKServicoTarefaAcao.Descricao);
            vDatabase.AddInParameter(vCommand, "@MinutosProximaTentativa", DbType.Int32, pAKServicoTarefaAcao.MinutosProximaTentativa);
            vDatabase.AddInParameter(vCommand, "@EnviarEmailAposTentativas", DbType.Int32, pAKServicoTarefaAcao.EnviarEmailAposTentativas);
            vDatabase.ExecuteNonQuery(vCommand);
        }

        public void Remover(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoRemover");
            // Only the key is sent; the object's other fields and its changed flag are left
            // untouched.
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaAcao);
            vDatabase.ExecuteNonQuery(vCommand);
        }

        public void Remover(string pFrom, string pWhere)
        {
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoRemoverPorParametrosCustomizados");
            // The from and where texts reach the procedure as plain string parameters, and what
            // they select is decided there.
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vDatabase.ExecuteNonQuery(vCommand);
        }

        public void RemoverPorIdAKServicoTarefaSistema(int pIdAKServicoTarefaSistema)
        {
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoRemoverPorIdAKServicoTarefaSistema");
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pIdAKServicoTarefaSistema);
            vDatabase.ExecuteNonQuery(vCommand);
        }

        public bool ObterPorCodigo(IAKServicoTarefaAcao pAKServicoTarefaAcao, int pCodigo)
        {
            // Returns true and fills the object only when the reader yields a row; otherwise the
            // object is unchanged and false is returned.
            bool vRetorno = false;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterPorCodigo");
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, pCodigo);

            using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
            {
                // Only the first row is mapped; any further rows the procedure returns are not
                // read.
                if (vIDataReader.Read())
                {
                    dataReaderParaClasse(pAKServicoTarefaAcao, vIDataReader);
                    vRetorno = true;
                }
            }

            return vRetorno;
        }

        public bool ObterColecao<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            bool vRetorno = false;
            // When pRetornarTodosRegistros is false, no command is built or run, the list is left
            // as it was and the method returns false.
            if (pRetornarTodosRegistros)
            {
                Database vDatabase = bancoDeDados.obterConexao();
                DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterColecaoTodosRegistros");
                // Order and paging values are passed through unchecked; the list receives whatever
                // rows the procedure returns for them.
                vDatabase.AddInParameter(vCommand, "@orderBy", DbType.String, pOrderBy);
                vDatabase.AddInParameter(vCommand, "@startRowIndex", DbType.Int32, startRowIndex);
                vDatabase.AddInParameter(vCommand, "@maximumRows", DbType.Int32, maximumRows);

                using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
                {
                    // vContador counts only rows added in this call, so the result is true when at
                    // least one row was appended, even if the list already held items; the list is
                    // never cleared, so a second call with the same list appends the rows again.
                    int vContador = 0;
                    while (vIDataReader.Read())
                    {
                        // The new() constraint guarantees a public parameterless constructor for
                        // CreateInstance, and a fresh object per row keeps list items independent.
                        pAKServicoTarefaAcaoBase vAKServicoTarefaAcao = (pAKServicoTarefaAcaoBase)System.Activator.CreateInstance(typeof(pAKServicoTarefaAcaoBase));
                        dataReaderParaClasse(vAKServicoTarefaAcao, vIDataReader);
                        pAKServicoTarefaAcaoLista.Add(vAKServicoTarefaAcao);
                        vContador++;
                    }

                    if (vContador > 0)
                        vRetorno = true;
                }
            }

            return vRetorno;
        }

        public bool ObterColecaoPorIdAKServicoTarefaSistema<pIdAKServicoTarefaSistemaBase>(List<pIdAKServicoTarefaSistemaBase> pIdAKServicoTarefaSistemaLista, int pIdAKServicoTarefaSistema) where pIdAKServicoTarefaSistemaBase : IAKServicoTarefaAcao, new()
        {
            // Same read loop as ObterColecao, but it always runs and has no paging: every row
            // returned for the given system id is appended.
            bool vRetorno = false;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterPorIdAKServicoTarefaSistema");
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pIdAKServicoTarefaSistema);

            using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
            {
                int vContador = 0;
                while (vIDataReader.Read())
                {
                    pIdAKServicoTarefaSistemaBase vAKServicoTarefaSistema = (pIdAKServicoTarefaSistemaBase)System.Activator.CreateInstance(typeof(pIdAKServicoTarefaSistemaBase));
                    dataReaderParaClasse(vAKServicoTarefaSistema, vIDataReader);
                    pIdAKServicoTarefaSistemaLista.Add(vAKServicoTarefaSistema);
                    vContador++;
                }

                if (vContador > 0)
                    vRetorno = true;
            }

            return vRetorno;
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, IAKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            bool vRetorno = false;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterPorParametros");
            // All six properties of the sample object are sent as filter values, together with
            // order and paging; how values such as 0 or empty text are treated is decided by the
            // procedure.
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaAcao);
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaSistema);
            vDatabase.AddInParameter(vCommand, "@Nome", DbType.String, pAKServicoTarefaAcao.Nome);
            vDatabase.AddInParameter(vCommand, "@Descricao", DbType.String, pAKServicoTarefaAcao.Descricao);
            vDatabase.AddInParameter(vCommand, "@MinutosProximaTentativa", DbType.Int32, pAKServicoTarefaAcao.MinutosProximaTentativa);
            vDatabase.AddInParameter(vCommand, "@EnviarEmailAposTentativas", DbType.Int32, pAKServicoTarefaAcao.EnviarEmailAposTentativas);
            vDatabase.AddInParameter(vCommand, "@orderBy", DbType.String, pOrderBy);
            vDatabase.AddInParameter(vCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            vDatabase.AddInParameter(vCommand, "@maximumRows", DbType.Int32, maximumRows);

            using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
            {
                int vContador = 0;
                while (vIDataReader.Read())
                {
                    pAKServicoTarefaAcaoBase vAKServicoTarefaAcao = (pAKServicoTarefaAcaoBase)System.Activator.CreateInstance(typeof(pAKServicoTarefaAcaoBase));
                    dataReaderParaClasse(vAKServicoTarefaAcao, vIDataReader);
                    pAKServicoTarefaAcaoLista.Add(vAKServicoTarefaAcao);
                    vContador++;
                }

                if (vContador > 0)
                    vRetorno = true;
            }

            return vRetorno;
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            bool vRetorno = false;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterPorParametrosCustomizados");
            // Equivalent to the overload that takes pFrom, called with pFrom set to an empty
            // string.
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, "");
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vDatabase.AddInParameter(vCommand, "@orderBy", DbType.String, pOrderBy);
            vDatabase.AddInParameter(vCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            vDatabase.AddInParameter(vCommand, "@maximumRows", DbType.Int32, maximumRows);

            using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
            {
                int vContador = 0;
                while (vIDataReader.Read())
                {
                    pAKServicoTarefaAcaoBase vAKServicoTarefaAcao = (pAKServicoTarefaAcaoBase)System.Activator.CreateInstance(typeof(pAKServicoTarefaAcaoBase));
                    dataReaderParaClasse(vAKServicoTarefaAcao, vIDataReader);
                    pAKServicoTarefaAcaoLista.Add(vAKServicoTarefaAcao);
                    vContador++;
                }

                if (vContador > 0)
                    vRetorno = true;
            }

            return vRetorno;
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            bool vRetorno = false;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterPorParametrosCustomizados");
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vDatabase.AddInParameter(vCommand, "@orderBy", DbType.String, pOrderBy);
            vDatabase.AddInParameter(vCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            vDatabase.AddInParameter(vCommand, "@maximumRows", DbType.Int32, maximumRows);

            using (IDataReader vIDataReader = vDatabase.ExecuteReader(vCommand))
            {
                int vContador = 0;
                while (vIDataReader.Read())
                {
                    pAKServicoTarefaAcaoBase vAKServicoTarefaAcao = (pAKServicoTarefaAcaoBase)System.Activator.CreateInstance(typeof(pAKServicoTarefaAcaoBase));
                    dataReaderParaClasse(vAKServicoTarefaAcao, vIDataReader);
                    pAKServicoTarefaAcaoLista.Add(vAKServicoTarefaAcao);
                    vContador++;
                }

                if (vContador > 0)
                    vRetorno = true;
            }

            return vRetorno;
        }

        public int ObterColecaoCount()
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterColecaoCountTodosRegistros");
            // ExecuteScalar returns the first column of the first row; Convert.ToInt32 turns a
            // null reference into 0 but throws InvalidCastException on DBNull.
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterColecaoCountPorParametros(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterCountPorParametros");
            // Sends the same six filter values as the matching list overload, without order or
            // paging, so the count covers the same filter.
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaAcao);
            vDatabase.AddInParameter(vCommand, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaAcao.IdAKServicoTarefaSistema);
            vDatabase.AddInParameter(vCommand, "@Nome", DbType.String, pAKServicoTarefaAcao.Nome);
            vDatabase.AddInParameter(vCommand, "@Descricao", DbType.String, pAKServicoTarefaAcao.Descricao);
            vDatabase.AddInParameter(vCommand, "@MinutosProximaTentativa", DbType.Int32, pAKServicoTarefaAcao.MinutosProximaTentativa);
            vDatabase.AddInParameter(vCommand, "@EnviarEmailAposTentativas", DbType.Int32, pAKServicoTarefaAcao.EnviarEmailAposTentativas);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterColecaoCountPorParametros(string pWhere)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterCountPorParametrosCustomizados");
            // Uses an empty from text just like the list overload that takes only pWhere, so both
            // work on the same from and where.
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, "");
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterIndexPorParametrosCustomizados");
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vDatabase.AddInParameter(vCommand, "@orderBy", DbType.String, pOrderBy);
            // The record code is sent with the from, where and order texts; the meaning of the
            // returned number is fixed by the procedure.
            vDatabase.AddInParameter(vCommand, "@codigo", DbType.Int32, pCodigo);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("AKServicoTarefaAcaoObterCountPorParametrosCustomizados");
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("MaxObter");
            // The table name is a fixed literal, so MaxObter, MinObter and SumObter, which take
            // table and field as text, always run against AKServicoTarefaAcao from this class.
            vDatabase.AddInParameter(vCommand, "@tabelaNome", DbType.String, "AKServicoTarefaAcao");
            vDatabase.AddInParameter(vCommand, "@campoNome", DbType.String, pCampoNome);
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("MinObter");
            vDatabase.AddInParameter(vCommand, "@tabelaNome", DbType.String, "AKServicoTarefaAcao");
            vDatabase.AddInParameter(vCommand, "@campoNome", DbType.String, pCampoNome);
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            int vRetorno = 0;
            Database vDatabase = bancoDeDados.obterConexao();
            DbCommand vCommand = vDatabase.GetStoredProcCommand("SumObter");
            vDatabase.AddInParameter(vCommand, "@tabelaNome", DbType.String, "AKServicoTarefaAcao");
            vDatabase.AddInParameter(vCommand, "@campoNome", DbType.String, pCampoNome);
            vDatabase.AddInParameter(vCommand, "@from", DbType.String, pFrom);
            vDatabase.AddInParameter(vCommand, "@where", DbType.String, pWhere);
            // Convert.ToInt32 rounds a non-integer scalar to the nearest even integer, for example
            // 2.5 to 2 and 3.5 to 4, and throws OverflowException when the value is beyond Int32's
            // range.
            vRetorno = System.Convert.ToInt32(vDatabase.ExecuteScalar(vCommand));
            return vRetorno;
        }

        /// <summary>
        /// Copies the current reader row into the object by column name, so every procedure feeding
        /// it must return these six columns; a missing column makes the reader's indexer throw.
        /// </summary>
        private void dataReaderParaClasse(IAKServicoTarefaAcao pAKServicoTarefaAcao, IDataReader pIDataReader)
        {
            // Integer columns go through ToString and then Convert.ToInt32, so a NULL integer
            // column becomes an empty string and throws FormatException, while NULL text columns
            // become empty strings.
            pAKServicoTarefaAcao.IdAKServicoTarefaAcao = System.Convert.ToInt32(pIDataReader["IdAKServicoTarefaAcao"].ToString());
            pAKServicoTarefaAcao.IdAKServicoTarefaSistema = System.Convert.ToInt32(pIDataReader["IdAKServicoTarefaSistema"].ToString());
            pAKServicoTarefaAcao.Nome = pIDataReader["Nome"].ToString();
            pAKServicoTarefaAcao.Descricao = pIDataReader["Descricao"].ToString();
            pAKServicoTarefaAcao.MinutosProximaTentativa = System.Convert.ToInt32(pIDataReader["MinutosProximaTentativa"].ToString());
            pAKServicoTarefaAcao.EnviarEmailAposTentativas = System.Convert.ToInt32(pIDataReader["EnviarEmailAposTentativas"].ToString());
            // Cleared last, so a freshly loaded object counts as unchanged; if a conversion above
            // throws, the object can be left partly filled with its flag unchanged.
            pAKServicoTarefaAcao.RegistroAlterado = false;
        }
    }
}
