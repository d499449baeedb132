/*
 * Reads and writes AKServicoTarefaStatus rows only through stored procedures of the Enterprise
 * Library Data block. Every public method follows the same path: get a Database from
 * bancoDeDados.obterConexao, build a stored-procedure command, attach named parameters, then run
 * it as a non-query, a reader or a scalar. Reader methods pass each row to dataReaderParaClasse,
 * which copies three columns into an IAKServicoTarefaStatus and clears its RegistroAlterado flag.
 * Collection methods append to a list the caller supplies and report only whether this call added
 * anything. The class keeps no fields, so methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;                

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace AKServicoTarefaDados
{
    /// <summary>
    /// Each method builds its own Database and command on every call, so nothing carries over from
    /// one call to the next and an instance needs no setup.
    /// </summary>
    public class AKServicoTarefaStatusDadosSQL : IAKServicoTarefaStatusDados
    {
        public AKServicoTarefaStatusDadosSQL()
        {
        }

        /// <summary>
        /// Inserts a new status and writes the key the procedure generates back into the passed
        /// object, so after this call the object can be used with Atualizar or Remover.
        /// </summary>
        public void Adicionar(IAKServicoTarefaStatus pAKServicoTarefaStatus)
        {
            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusAdicionar");
            
            // For AddOutParameter the last argument is the parameter size, not a starting value;
            // the procedure fills this parameter during execution.
            banco.AddOutParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, 0);
			banco.AddInParameter(comando, "@Nome", DbType.String, pAKServicoTarefaStatus.Nome);
			banco.AddInParameter(comando, "@Descricao", DbType.String, pAKServicoTarefaStatus.Descricao);
			
            banco.ExecuteNonQuery(comando);
			
            // This must come after ExecuteNonQuery, because the output parameter only holds the
            // new key once the procedure has run; if the procedure leaves it NULL, the string
            // conversion throws instead of yielding 0.
            pAKServicoTarefaStatus.IdAKServicoTarefaStatus = Convert.ToInt32(comando.Parameters["@IdAKServicoTarefaStatus"].Value.ToString());
            // The object now matches the stored row, so its change flag is cleared, the same as
            // after a load through dataReaderParaClasse.
            pAKServicoTarefaStatus.RegistroAlterado = false;
        }

        /// <summary>
        /// Sends all three fields, and the procedure uses IdAKServicoTarefaStatus to pick the row,
        /// so the object must already carry a stored key; RegistroAlterado is left as it was.
        /// </summary>
        public void Atualizar(IAKServicoTarefaStatus pAKServicoTarefaStatus)
        {
            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusAtualizar");            
            
            banco.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefaStatus.IdAKServicoTarefaStatus);
			banco.AddInParameter(comando, "@Nome", DbType.String, pAKServicoTarefaStatus.Nome);
			banco.AddInParameter(comando, "@Descricao", DbType.String, pAKServicoTarefaStatus.Descricao);
			
            banco.ExecuteNonQuery(comando);
        }

        /// <summary>
        /// Deletes by key only; the Nome and Descricao of the passed object are not sent.
        /// </summary>
        public void Remover(IAKServicoTarefaStatus pAKServicoTarefaStatus)
        {
            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusRemover");                                    
            banco.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefaStatus.IdAKServicoTarefaStatus);   
            banco.ExecuteNonQuery(comando);
        }

        /// <summary>
        /// Hands the caller's FROM and WHERE text, unchanged, to the custom-parameters removal
        /// procedure; nothing here checks or alters the strings.
        /// </summary>
        public void Remover(string pFrom, string pWhere)
        {
            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusRemoverPorParametrosCustomizados");
            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
            banco.AddInParameter(comando, "@where", DbType.String, pWhere);
            banco.ExecuteNonQuery(comando);
        }

        /// <summary>
        /// Loads one status by key into the object the caller passes in, using only the first row
        /// the reader returns. When no row comes back, the object keeps its old values and the
        /// result is false, so callers must check the result before trusting the fields.
        /// </summary>
        public Boolean ObterPorCodigo(IAKServicoTarefaStatus pAKServicoTarefaStatus, Int32 pCodigo)
        {
            Boolean bRegistroEncontrado = false;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterPorCodigo");            
            banco.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pCodigo);

            // The using block closes the reader both on return and when mapping a row throws.
            using (IDataReader IDataReaderAKServicoTarefaStatus = banco.ExecuteReader(comando))
            {
                if(IDataReaderAKServicoTarefaStatus.Read())
                {
                    dataReaderParaClasse(pAKServicoTarefaStatus, IDataReaderAKServicoTarefaStatus);

                    bRegistroEncontrado = true;
                }
            }

            return bRegistroEncontrado;
        }

        /// <summary>
        /// Appends one page of rows to the caller's list without clearing it first, so items
        /// already in the list stay. The ORDER BY text and the paging bounds go to the procedure,
        /// which decides how they apply. The result is true only when this call added at least one
        /// row.
        /// </summary>
        public Boolean ObterColecao<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista
                                , Boolean pRetornarTodosRegistros
                                , String pOrderBy
                                , int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
        {
            Boolean bRegistrosEncontrados = false;

            // With pRetornarTodosRegistros false, no query runs: the list is untouched and the
            // result is false.
            if (pRetornarTodosRegistros)
            {
                Database banco = bancoDeDados.obterConexao();
                DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterColecaoTodosRegistros");                
                banco.AddInParameter(comando, "@orderBy", DbType.String, pOrderBy);
                banco.AddInParameter(comando, "@startRowIndex", DbType.Int32, startRowIndex);
                banco.AddInParameter(comando, "@maximumRows", DbType.Int32, maximumRows);                

                using (IDataReader IDataReaderAKServicoTarefaStatus = banco.ExecuteReader(comando))
                {
                    Int32 iQuantidadeRegistros = 0;

                    while (IDataReaderAKServicoTarefaStatus.Read())
                    {
                        // The new() constraint lets a fresh instance be made for each row, so
                        // every list entry is a separate object.
                        pAKServicoTarefaStatusBase pAKServicoTarefaStatus = new pAKServicoTarefaStatusBase();
                        dataReaderParaClasse(pAKServicoTarefaStatus, IDataReaderAKServicoTarefaStatus);
                        pAKServicoTarefaStatusLista.Add(pAKServicoTarefaStatus);

                        iQuantidadeRegistros++;
                    }

                    if (iQuantidadeRegistros > 0)
                        bRegistrosEncontrados = true;
                }
            }

            return bRegistrosEncontrados;
        }

       /// <summary>
       /// Filters by example: the key, Nome and Descricao of pAKServicoTarefaStatus are all sent,
       /// and the procedure decides how each one narrows the result, including a 0 key or a null
       /// name. Unlike ObterColecao this overload always queries; rows are appended the same way.
       /// </summary>
       public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista
                                                                          , IAKServicoTarefaStatus  pAKServicoTarefaStatus
                                                                          , String pOrderBy
                                                                          , int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
        {
            Boolean bRegistrosEncontrados = false;

            {
                Database banco = bancoDeDados.obterConexao();
                DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterPorParametros");                		
				banco.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefaStatus.IdAKServicoTarefaStatus);
				banco.AddInParameter(comando, "@Nome", DbType.String, pAKServicoTarefaStatus.Nome);
				banco.AddInParameter(comando, "@Descricao", DbType.String, pAKServicoTarefaStatus.Descricao);
                banco.AddInParameter(comando, "@orderBy", DbType.String, pOrderBy);
				banco.AddInParameter(comando, "@startRowIndex", DbType.Int32, startRowIndex);
				banco.AddInParameter(comando, "@maximumRows", DbType.Int32, maximumRows);

                using (IDataReader IDataReaderAKServicoTarefaStatus = banco.ExecuteReader(comando))
                {
                    Int32 iQuantidadeRegistros = 0;

                    while (IDataReaderAKServicoTarefaStatus.Read())
                    {
                        pAKServicoTarefaStatusBase pAKServicoTarefaStatusFor = new pAKServicoTarefaStatusBase();
                        dataReaderParaClasse(pAKServicoTarefaStatusFor, IDataReaderAKServicoTarefaStatus);
                        pAKServicoTarefaStatusLista.Add(pAKServicoTarefaStatusFor);

                        iQuantidadeRegistros++;
                    }

                    if (iQuantidadeRegistros > 0)
                        bRegistrosEncontrados = true;
                }
            }
            return bRegistrosEncontrados;
        }

        /// <summary>
        /// Works like the FROM/WHERE overload below with an empty FROM, so only the WHERE text, the
        /// ordering and the page bounds come from the caller.
        /// </summary>
        public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista
                                                                          , String pWhere
                                                                          , String pOrderBy
                                                                          , int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
        {
            Boolean bRegistrosEncontrados = false;

            {
                Database banco = bancoDeDados.obterConexao();
                DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterPorParametrosCustomizados");                		
				// The empty FROM lets this overload and the next one call the same procedure.
				banco.AddInParameter(comando, "@from", DbType.String, "");
				banco.AddInParameter(comando, "@where", DbType.String, pWhere);
				banco.AddInParameter(comando, "@orderBy", DbType.String, pOrderBy);
				banco.AddInParameter(comando, "@startRowIndex", DbType.Int32, startRowIndex);
				banco.AddInParameter(comando, "@maximumRows", DbType.Int32, maximumRows);

                using (IDataReader IDataReaderAKServicoTarefaStatus = banco.ExecuteReader(comando))
                {
                    Int32 iQuantidadeRegistros = 0;

                    while (IDataReaderAKServicoTarefaStatus.Read())
                    {
                        pAKServicoTarefaStatusBase pAKServicoTarefaStatusFor = new pAKServicoTarefaStatusBase();
                        dataReaderParaClasse(pAKServicoTarefaStatusFor, IDataReaderAKServicoTarefaStatus);
                        pAKServicoTarefaStatusLista.Add(pAKServicoTarefaStatusFor);

                        iQuantidadeRegistros++;
                    }

                    if (iQuantidadeRegistros > 0)
                        bRegistrosEncontrados = true;
                }
            }
            return bRegistrosEncontrados;
        }

        /// <summary>
        /// The most general reader: the FROM, WHERE and ORDER BY text and the page bounds go to the
        /// procedure as given, rows are appended to the caller's list, and true means at least one
        /// row was added.
        /// </summary>
        public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista
                                                                          , String pFrom
                                                                          , String pWhere
                                                                          , String pOrderBy
                                                                          , int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
        {
            Boolean bRegistrosEncontrados = false;

            {
                Database banco = bancoDeDados.obterConexao();
                DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterPorParametrosCustomizados");                		
				banco.AddInParameter(comando, "@from", DbType.String, pFrom);
				banco.AddInParameter(comando, "@where", DbType.String, pWhere);
				banco.AddInParameter(comando, "@orderBy", DbType.String, pOrderBy);
				banco.AddInParameter(comando, "@startRowIndex", DbType.Int32, startRowIndex);
				banco.AddInParameter(comando, "@maximumRows", DbType.Int32, maximumRows);

                using (IDataReader IDataReaderAKServicoTarefaStatus = banco.ExecuteReader(comando))
                {
                    Int32 iQuantidadeRegistros = 0;

                    while (IDataReaderAKServicoTarefaStatus.Read())
                    {
                        pAKServicoTarefaStatusBase pAKServicoTarefaStatusFor = new pAKServicoTarefaStatusBase();
                        dataReaderParaClasse(pAKServicoTarefaStatusFor, IDataReaderAKServicoTarefaStatus);
                        pAKServicoTarefaStatusLista.Add(pAKServicoTarefaStatusFor);

                        iQuantidadeRegistros++;
                    }

                    if (iQuantidadeRegistros > 0)
                        bRegistrosEncontrados = true;
                }
            }
            return bRegistrosEncontrados;
        }

        /// <summary>
        /// Counts every row with a single scalar call; Convert.ToInt32 turns a null scalar into 0.
        /// </summary>
        public int ObterColecaoCount()
        {
            int iCount = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterColecaoCountTodosRegistros");

            iCount = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iCount;
        }

        /// <summary>
        /// Count that matches the by-example reader: it sends the same three fields but no ordering
        /// or paging.
        /// </summary>
        public int ObterColecaoCountPorParametros(IAKServicoTarefaStatus pAKServicoTarefaStatus)
        {
            int iCount = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterCountPorParametros");
            			
			banco.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefaStatus.IdAKServicoTarefaStatus);
			banco.AddInParameter(comando, "@Nome", DbType.String, pAKServicoTarefaStatus.Nome);
			banco.AddInParameter(comando, "@Descricao", DbType.String, pAKServicoTarefaStatus.Descricao);

			iCount = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iCount;
        }

        /// <summary>
        /// Count that matches the WHERE-only reader and, like that reader, sends an empty FROM.
        /// </summary>
        public int ObterColecaoCountPorParametros(String pWhere)
        {
            int iCount = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterCountPorParametrosCustomizados");

            banco.AddInParameter(comando, "@from", DbType.String, "");
			banco.AddInParameter(comando, "@where", DbType.String, pWhere);

			iCount = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iCount;
        }

        /// <summary>
        /// Returns the procedure's scalar for key pCodigo under the given FROM, WHERE and ORDER BY;
        /// the procedure sets the numbering base and the value returned when the key is not found.
        /// </summary>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            int iIndex = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterIndexPorParametrosCustomizados");

            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
			banco.AddInParameter(comando, "@where", DbType.String, pWhere);
			banco.AddInParameter(comando, "@orderBy", DbType.String, pOrderBy);
			banco.AddInParameter(comando, "@codigo", DbType.Int32, pCodigo);
		
            iIndex = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iIndex;
        }

        /// <summary>
        /// Count that matches the FROM/WHERE reader and takes the same two strings.
        /// </summary>
        public int ObterColecaoCountPorParametros(String pFrom, String pWhere)
        {
            int iCount = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("AKServicoTarefaStatusObterCountPorParametrosCustomizados");

            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
			banco.AddInParameter(comando, "@where", DbType.String, pWhere);

			iCount = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iCount;
        }

	/// <summary>
	/// Calls the shared MaxObter procedure with the table name fixed to AKServicoTarefaStatus,
	/// while the column, FROM and WHERE come from the caller. Convert.ToInt32 forces the result
	/// into Int32, so a fractional value is rounded and a value outside the Int32 range throws
	/// OverflowException.
	/// </summary>
	public int ObterMax(string pCampoNome, string pFrom, string pWhere)
	{
            int iMax = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("MaxObter");

            banco.AddInParameter(comando, "@tabelaNome", DbType.String, "AKServicoTarefaStatus");
            banco.AddInParameter(comando, "@campoNome", DbType.String, pCampoNome);
            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
            banco.AddInParameter(comando, "@where", DbType.String, pWhere);
            		
            iMax = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iMax;
	}


	/// <summary>
	/// Same pattern as ObterMax but using MinObter; a null scalar converts to 0.
	/// </summary>
	public int ObterMin(string pCampoNome, string pFrom, string pWhere)
	{
            int iMin = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("MinObter");

            banco.AddInParameter(comando, "@tabelaNome", DbType.String, "AKServicoTarefaStatus");
            banco.AddInParameter(comando, "@campoNome", DbType.String, pCampoNome);
            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
            banco.AddInParameter(comando, "@where", DbType.String, pWhere);

            iMin = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iMin;
	}

	/// <summary>
	/// Same pattern using SumObter; because the total is converted to Int32, a sum of 3,000,000,000
	/// throws OverflowException instead of wrapping around.
	/// </summary>
	public int ObterSum(string pCampoNome, string pFrom, string pWhere)
	{
            int iSum = 0;

            Database banco = bancoDeDados.obterConexao();
            DbCommand comando = banco.GetStoredProcCommand("SumObter");

            banco.AddInParameter(comando, "@tabelaNome", DbType.String, "AKServicoTarefaStatus");
            banco.AddInParameter(comando, "@campoNome", DbType.String, pCampoNome);
            banco.AddInParameter(comando, "@from", DbType.String, pFrom);
            banco.AddInParameter(comando, "@where", DbType.String, pWhere);

            iSum = Convert.ToInt32(banco.ExecuteScalar(comando));

            return iSum;
	}



        /// <summary>
        /// Copies one reader row into the object by column name, so every reader procedure used
        /// above must return columns named IdAKServicoTarefaStatus, Nome and Descricao. The key is
        /// parsed from its string form, and a NULL Nome or Descricao becomes a string through
        /// ToString instead of staying null. Clearing RegistroAlterado marks the object as matching
        /// the database.
        /// </summary>
        private void dataReaderParaClasse(IAKServicoTarefaStatus pAKServicoTarefaStatus, IDataReader pIDataReader)
        {
            pAKServicoTarefaStatus.IdAKServicoTarefaStatus = Convert.ToInt32(pIDataReader["IdAKServicoTarefaStatus"].ToString());
			pAKServicoTarefaStatus.Nome = pIDataReader["Nome"].ToString();
			pAKServicoTarefaStatus.Descricao = pIDataReader["Descricao"].ToString();
            
            pAKServicoTarefaStatus.RegistroAlterado = false;
        }
    }
}
