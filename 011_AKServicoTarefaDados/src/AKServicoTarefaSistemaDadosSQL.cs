/*
 * Stores and reads IAKServicoTarefaSistema records through stored procedures, using the Enterprise
 * Library Database API. Each public method gets a Database from bancoDeDados.obterConexao and
 * builds a stored procedure command. It binds either the entity's fields or the caller's from,
 * where, orderBy and paging values as parameters, then runs the command as a non-query, a reader
 * or a scalar. Every read sends its rows through dataReaderParaClasse, which copies the Id, Nome
 * and Descricao columns onto an entity and clears its RegistroAlterado flag. The class holds no
 * state of its own, so calls can come in any order, and each call builds its own command.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
 using AKBancoDeDados;
 using AKServicoTarefaDados;

namespace AKServicoTarefaDados
{
	/// <summary>
	/// The empty constructor sets nothing up, so each method depends only on its arguments and on
	/// the connection that bancoDeDados.obterConexao hands out.
	/// </summary>
	public class AKServicoTarefaSistemaDadosSQL : IAKServicoTarefaSistemaDados, ICRUD<IAKServicoTarefaSistema>
	{

		public AKServicoTarefaSistemaDadosSQL() { }

		/// <summary>
		/// Inserts a new record and writes the key the procedure produced back onto the same entity
		/// object, so the caller's instance carries its Id afterwards.
		/// </summary>
		public void Adicionar(IAKServicoTarefaSistema pAKServicoTarefaSistema)
		{
			Database db = bancoDeDados.obterConexao();

			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaAdicionar");

			// Declared as an output parameter so the key assigned by the insert can be read back
			// after execution, which is why it is added before ExecuteNonQuery runs.
			db.AddOutParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, 0);

			db.AddInParameter(dbCommandWrapper, "@Nome", DbType.String, pAKServicoTarefaSistema.Nome);
			db.AddInParameter(dbCommandWrapper, "@Descricao", DbType.String, pAKServicoTarefaSistema.Descricao);

			db.ExecuteNonQuery(dbCommandWrapper);

			// The output value is read only after ExecuteNonQuery returns and is parsed from its
			// text. A DBNull value gives empty text, which Convert.ToInt32 rejects with a
			// FormatException instead of yielding an Id.
			pAKServicoTarefaSistema.IdAKServicoTarefaSistema =  Convert.ToInt32(dbCommandWrapper.Parameters["@IdAKServicoTarefaSistema"].Value.ToString());

			// The entity now matches the stored row, so its changed flag is cleared.
			pAKServicoTarefaSistema.RegistroAlterado = false;
		}
		/// <summary>
		/// Overwrites Nome and Descricao on the row picked by the entity's current Id; the entity
		/// object itself is not modified by this method.
		/// </summary>
		public void Atualizar(IAKServicoTarefaSistema pAKServicoTarefaSistema)
		{
			Database db = bancoDeDados.obterConexao();

			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaAtualizar");

			db.AddInParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaSistema.IdAKServicoTarefaSistema);
			db.AddInParameter(dbCommandWrapper, "@Nome", DbType.String, pAKServicoTarefaSistema.Nome);
			db.AddInParameter(dbCommandWrapper, "@Descricao", DbType.String, pAKServicoTarefaSistema.Descricao);

			db.ExecuteNonQuery(dbCommandWrapper);
		}
		/// <summary>
		/// Deletes by the entity's Id alone; Nome and Descricao are not sent.
		/// </summary>
		public void Remover(IAKServicoTarefaSistema pAKServicoTarefaSistema)
		{
			Database db = bancoDeDados.obterConexao();

			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaRemover");

			db.AddInParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaSistema.IdAKServicoTarefaSistema);
			db.ExecuteNonQuery(dbCommandWrapper);
		}
		/// <summary>
		/// pFrom and pWhere reach the procedure only as plain string parameters, and the procedure
		/// decides which rows they select for deletion.
		/// </summary>
		public void Remover(string pFrom, string pWhere)
		{
			Database db = bancoDeDados.obterConexao();

			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaRemoverPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);
			db.ExecuteNonQuery(dbCommandWrapper);
		}
		/// <summary>
		/// Fills the caller's entity from the first row matching pCodigo and returns true. With no
		/// row, the entity is left untouched and false is returned. Only the first row is read even
		/// if more come back.
		/// </summary>
		public Boolean ObterPorCodigo(IAKServicoTarefaSistema pAKServicoTarefaSistema, int pCodigo)
		{
			Boolean lRetorno = false;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterPorCodigo");

			db.AddInParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, pCodigo);

			// The using block disposes the reader before the method returns, including when
			// mapping a row throws.
			using (IDataReader iDataReader = db.ExecuteReader(dbCommandWrapper))
			{
				if (iDataReader.Read())
				{
					this.dataReaderParaClasse(pAKServicoTarefaSistema, iDataReader);
					lRetorno = true;
				}
			}

			return lRetorno;
		}
		/// <summary>
		/// Appends rows to the caller's list without clearing it first, and returns true only if at
		/// least one row was read. When pRetornarTodosRegistros is false, no query runs and false
		/// comes back with the list unchanged. The new() constraint lets each row get its own fresh
		/// instance.
		/// </summary>
		public Boolean ObterColecao<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, Boolean pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase: IAKServicoTarefaSistema , new()
		{
			Int32 lRetorno = 0;
			if (pRetornarTodosRegistros)
			{
				Database db = bancoDeDados.obterConexao();
				DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterColecaoTodosRegistros");
				db.AddInParameter(dbCommandWrapper, "@orderBy", DbType.String, pOrderBy);
				// startRowIndex and maximumRows are passed through unchanged, so the page
				// boundaries are set by the procedure.
				db.AddInParameter(dbCommandWrapper, "@startRowIndex", DbType.Int32, startRowIndex);
				db.AddInParameter(dbCommandWrapper, "@maximumRows", DbType.Int32, maximumRows);
				using (IDataReader iDataReader = db.ExecuteReader(dbCommandWrapper))
				{
					while (iDataReader.Read())
					{
						pAKServicoTarefaSistemaBase pAKServicoTarefaSistema = new pAKServicoTarefaSistemaBase();
						this.dataReaderParaClasse(pAKServicoTarefaSistema, iDataReader);
						pAKServicoTarefaSistemaLista.Add(pAKServicoTarefaSistema);
						lRetorno++;
					}

					// Returning from inside the using block still disposes the reader.
					if (lRetorno > 0)
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Query by example: the entity's Id, Nome and Descricao are all sent, and the procedure
		/// decides how each one narrows the result. Rows are appended to the list and lCont counts
		/// them, so 3 rows give lCont 3 and true, while 0 rows leave false.
		/// </summary>
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, IAKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase: IAKServicoTarefaSistema , new()
		{
			Boolean lRetorno = false;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterPorParametros");

			db.AddInParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaSistema.IdAKServicoTarefaSistema);
			db.AddInParameter(dbCommandWrapper, "@Nome", DbType.String, pAKServicoTarefaSistema.Nome);
			db.AddInParameter(dbCommandWrapper, "@Descricao", DbType.String, pAKServicoTarefaSistema.Descricao);
			db.AddInParameter(dbCommandWrapper, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommandWrapper, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommandWrapper, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader iDataReader = db.ExecuteReader(dbCommandWrapper))
			{
				int lCont = 0;
				while (iDataReader.Read())
				{
					pAKServicoTarefaSistemaBase AKServicoTarefaSistemaSendo = new pAKServicoTarefaSistemaBase();
					this.dataReaderParaClasse(AKServicoTarefaSistemaSendo, iDataReader);
					pAKServicoTarefaSistemaLista.Add(AKServicoTarefaSistemaSendo);
					lCont++;
				}
				if (lCont > 0)
					lRetorno = true;
			}

			return lRetorno;
		}
		/// <summary>
		/// Behaves like the overload below with an empty from string, so only pWhere, ordering and
		/// paging reach the custom-parameters procedure.
		/// </summary>
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase: IAKServicoTarefaSistema , new()
		{
			Boolean lRetorno = false;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, "");
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);
			db.AddInParameter(dbCommandWrapper, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommandWrapper, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommandWrapper, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader iDataReader = db.ExecuteReader(dbCommandWrapper))
			{
				int lCont = 0;
				while (iDataReader.Read())
				{
					pAKServicoTarefaSistemaBase AKServicoTarefaSistemaSendo = new pAKServicoTarefaSistemaBase();
					this.dataReaderParaClasse(AKServicoTarefaSistemaSendo, iDataReader);
					pAKServicoTarefaSistemaLista.Add(AKServicoTarefaSistemaSendo);
					lCont++;
				}
				if (lCont > 0)
					lRetorno = true;
			}

			return lRetorno;
		}
		/// <summary>
		/// pFrom and pWhere are sent as plain string parameters to the same procedure as the
		/// overload above, which decides how they shape the query.
		/// </summary>
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase: IAKServicoTarefaSistema , new()
		{
			Boolean lRetorno = false;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);
			db.AddInParameter(dbCommandWrapper, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommandWrapper, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommandWrapper, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader iDataReader = db.ExecuteReader(dbCommandWrapper))
			{
				int lCont = 0;
				while (iDataReader.Read())
				{
					pAKServicoTarefaSistemaBase AKServicoTarefaSistemaSendo = new pAKServicoTarefaSistemaBase();
					this.dataReaderParaClasse(AKServicoTarefaSistemaSendo, iDataReader);
					pAKServicoTarefaSistemaLista.Add(AKServicoTarefaSistemaSendo);
					lCont++;
				}
				if (lCont > 0)
					lRetorno = true;
			}

			return lRetorno;
		}
		/// <summary>
		/// Counts every row through a scalar procedure; Convert.ToInt32 turns a null scalar into 0.
		/// </summary>
		public int ObterColecaoCount()
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterColecaoCountTodosRegistros");

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}
		/// <summary>
		/// Sends the same three entity fields as the query-by-example overload of
		/// ObterColecaoPorParametros, so this count can be paired with that method's pages.
		/// </summary>
		public int ObterColecaoCountPorParametros(IAKServicoTarefaSistema pAKServicoTarefaSistema)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterCountPorParametros");

			db.AddInParameter(dbCommandWrapper, "@IdAKServicoTarefaSistema", DbType.Int32, pAKServicoTarefaSistema.IdAKServicoTarefaSistema);
			db.AddInParameter(dbCommandWrapper, "@Nome", DbType.String, pAKServicoTarefaSistema.Nome);
			db.AddInParameter(dbCommandWrapper, "@Descricao", DbType.String, pAKServicoTarefaSistema.Descricao);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}
		/// <summary>
		/// Shares the custom count procedure with the two-string overload, passing an empty from.
		/// </summary>
		public int ObterColecaoCountPorParametros(string pWhere)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterCountPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, "");
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}

		/// <summary>
		/// Sends the from, where and order strings plus pCodigo to its procedure and returns the
		/// scalar it yields as an int.
		/// </summary>
		public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterIndexPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);
			db.AddInParameter(dbCommandWrapper, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommandWrapper, "@codigo", DbType.Int32, pCodigo);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}

		public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("AKServicoTarefaSistemaObterCountPorParametrosCustomizados");

			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}
		/// <summary>
		/// Uses the shared MaxObter procedure with the table name fixed to AKServicoTarefaSistema,
		/// so only the column name and the filter vary. The scalar is forced to int, so a
		/// fractional maximum is rounded by Convert.ToInt32.
		/// </summary>
		public int ObterMax(string pCampoNome, string pFrom, string pWhere)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("MaxObter");

			db.AddInParameter(dbCommandWrapper, "@tabelaNome", DbType.String, "AKServicoTarefaSistema");
			db.AddInParameter(dbCommandWrapper, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}
		/// <summary>
		/// Same pattern as ObterMax, using the MinObter procedure and the same fixed table name.
		/// </summary>
		public int ObterMin(string pCampoNome, string pFrom, string pWhere)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("MinObter");

			db.AddInParameter(dbCommandWrapper, "@tabelaNome", DbType.String, "AKServicoTarefaSistema");
			db.AddInParameter(dbCommandWrapper, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}
		/// <summary>
		/// The total also goes through Convert.ToInt32, so a sum outside the Int32 range throws an
		/// OverflowException.
		/// </summary>
		public int ObterSum(string pCampoNome, string pFrom, string pWhere)
		{
			int lRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommandWrapper = db.GetStoredProcCommand("SumObter");

			db.AddInParameter(dbCommandWrapper, "@tabelaNome", DbType.String, "AKServicoTarefaSistema");
			db.AddInParameter(dbCommandWrapper, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommandWrapper, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommandWrapper, "@where", DbType.String, pWhere);

			lRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommandWrapper));

			return lRetorno;
		}

		/// <summary>
		/// Copies one reader row onto the entity by column name. DBNull gives empty text, so a null
		/// Nome or Descricao becomes an empty string, while an empty Id fails to parse. Clearing
		/// RegistroAlterado afterwards marks the loaded values as unchanged.
		/// </summary>
		private  void dataReaderParaClasse(IAKServicoTarefaSistema pAKServicoTarefaSistema, IDataReader pIDataReader)
        {
			pAKServicoTarefaSistema.IdAKServicoTarefaSistema = Convert.ToInt32(pIDataReader["IdAKServicoTarefaSistema"].ToString());
			pAKServicoTarefaSistema.Nome = pIDataReader["Nome"].ToString();
			pAKServicoTarefaSistema.Descricao = pIDataReader["Descricao"].ToString();

			pAKServicoTarefaSistema.RegistroAlterado = false;
        }
	}
}
