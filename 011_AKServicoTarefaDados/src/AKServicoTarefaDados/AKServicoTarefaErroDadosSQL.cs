/*
 * Maps the error records of service tasks to and from a SQL Server database through Enterprise
 * Library stored-procedure calls. Each public method gets a Database from
 * bancoDeDados.obterConexao(), builds a command for one named procedure, binds its parameters and
 * runs it as a non-query, a reader or a scalar. Reader-based reads pass each row through
 * dataReaderParaClasse, which fills an IAKServicoTarefaErro and marks it unchanged. Adicionar
 * writes the key produced by the database back into the object it was given. The class holds no
 * state between calls, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using AKBancoDeDados;

namespace AKServicoTarefaDados
{
	/// <summary>
	/// AKServicoTarefaErroDadosSQL – Classe Dados de AKServicoTarefaErroSQL.
	/// </summary>
	public class AKServicoTarefaErroDadosSQL : IAKServicoTarefaErroDados, ICRUD<IAKServicoTarefaErro>
	{
		public AKServicoTarefaErroDadosSQL()
		{
			
		}
		#region Métodos

		#region ICRUD Membros
		public void Adicionar(IAKServicoTarefaErro pAKServicoTarefaErro)
		{
			//Salvar
			//------
			Database db = bancoDeDados.obterConexao();
			// The key is produced on the database side: it is declared as an output parameter and
			// is only read back once the procedure has run.
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroAdicionar");
			db.AddOutParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, 0);
			db.AddInParameter(dbCommand, "@ErroCodigo", DbType.String, pAKServicoTarefaErro.ErroCodigo);
			db.AddInParameter(dbCommand, "@Erro", DbType.String, pAKServicoTarefaErro.Erro);

			db.ExecuteNonQuery(dbCommand);

			// The output value goes through ToString before conversion, so 42 becomes "42" and
			// then 42 again. A DBNull value would become an empty string, which Convert.ToInt32
			// rejects with a FormatException, leaving the object's key and RegistroAlterado as
			// they were.
			pAKServicoTarefaErro.IdAKServicoTarefaErro = Convert.ToInt32(dbCommand.Parameters["@IdAKServicoTarefaErro"].Value.ToString());
			//Marcar Registro como NÃO Alterado
			pAKServicoTarefaErro.RegistroAlterado = false;
		}
		public void Atualizar(IAKServicoTarefaErro pAKServicoTarefaErro)
		{
			//Atualizar
			//---------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroAtualizar");
			// The row to change is chosen by IdAKServicoTarefaErro, so the object must already
			// carry a key set by Adicionar or by a read. Only ErroCodigo and Erro are sent as
			// values, and RegistroAlterado is not touched here.
			db.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErro.IdAKServicoTarefaErro);
			db.AddInParameter(dbCommand, "@ErroCodigo", DbType.String, pAKServicoTarefaErro.ErroCodigo);
			db.AddInParameter(dbCommand, "@Erro", DbType.String, pAKServicoTarefaErro.Erro);

			db.ExecuteNonQuery(dbCommand);
		}
		public void Remover(IAKServicoTarefaErro pAKServicoTarefaErro)
		{
			//Remover
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroRemover");
			// Only the key is sent; ErroCodigo and Erro on the object play no part, and the object
			// itself is left as it was.
			db.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErro.IdAKServicoTarefaErro);	

			db.ExecuteNonQuery(dbCommand);
		}
		public void Remover(string pFrom, string pWhere)
		{
			//Remover
			//-------
			Database db = bancoDeDados.obterConexao();
			// Both strings go to the procedure as plain parameter values; how they become a delete
			// is decided inside AKServicoTarefaErroRemoverPorParametrosCustomizados.
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroRemoverPorParametrosCustomizados");
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);
			
			db.ExecuteNonQuery(dbCommand);
		}
		public bool ObterPorCodigo(IAKServicoTarefaErro pAKServicoTarefaErro, int pCodigo)
		{
			Boolean bRetorno = false;

			//ObterPorCodigo
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterPorCodigo");
			db.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, pCodigo);	

			using (IDataReader reader = db.ExecuteReader(dbCommand))
			{
				// Only the first row is read. If the procedure returns none, the object passed in
				// keeps its previous values and the method returns false.
				if (reader.Read())
				{
					this.dataReaderParaClasse(pAKServicoTarefaErro, reader);
					bRetorno = true;
				}
			}
			return bRetorno;
		}
		public bool ObterColecao<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
		{
			// The result stays false unless the flag is set and at least one row arrives. With
			// pRetornarTodosRegistros false, no query runs and the list is left untouched.
			Boolean bRetorno = false;

			//ObterColecao
			//-------
			if (pRetornarTodosRegistros)
			{
				Database db = bancoDeDados.obterConexao();
				DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterColecaoTodosRegistros");
				db.AddInParameter(dbCommand, "@orderBy", DbType.String, pOrderBy);
				// startRowIndex and maximumRows are passed straight through, so paging is done by
				// the procedure and not here.
				db.AddInParameter(dbCommand, "@startRowIndex", DbType.Int32, startRowIndex);
				db.AddInParameter(dbCommand, "@maximumRows", DbType.Int32, maximumRows);

				using (IDataReader reader = db.ExecuteReader(dbCommand))
				{
					Int32 nCount = 0;
					while (reader.Read())
					{
						// The new() constraint gives a fresh instance for each row, so callers can
						// collect any concrete type that implements IAKServicoTarefaErro.
						pAKServicoTarefaErroBase _AKServicoTarefaErro = new pAKServicoTarefaErroBase();
						//Necessário Converter o objeto que é do tipo da classe base para o tipo IAKServicoTarefaErro
						dataReaderParaClasse((IAKServicoTarefaErro)_AKServicoTarefaErro, reader);
						// Rows are appended and the list is never cleared, so two calls with the
						// same list leave both result sets in it.
						pAKServicoTarefaErroLista.Add(_AKServicoTarefaErro);
						nCount++;
					}
					// bRetorno reports whether this call added rows, not whether the list is
					// non-empty. For example, a list already holding 3 items that gets 0 new rows
					// returns false.
					if (nCount > 0) bRetorno = true;
				}
			}
			return bRetorno;
		}
		public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, IAKServicoTarefaErro pAKServicoTarefaErro, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
		{
			Boolean bRetorno = false;
			//ObterColecao
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterPorParametros");
			// Each field of the sample object is bound as a filter, the key included. Which values
			// count as no filter is decided inside AKServicoTarefaErroObterPorParametros.
			db.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErro.IdAKServicoTarefaErro);
			db.AddInParameter(dbCommand, "@ErroCodigo", DbType.String, pAKServicoTarefaErro.ErroCodigo);
			db.AddInParameter(dbCommand, "@Erro", DbType.String, pAKServicoTarefaErro.Erro);

			db.AddInParameter(dbCommand, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommand, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommand, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader reader = db.ExecuteReader(dbCommand))
			{
				Int32 nCount = 0;
				while (reader.Read())
				{
					pAKServicoTarefaErroBase _AKServicoTarefaErro = new pAKServicoTarefaErroBase();
					//Necessário Converter o objeto que é do tipo da classe base para o tipo IAKServicoTarefaErro
					dataReaderParaClasse((IAKServicoTarefaErro)_AKServicoTarefaErro, reader);
					pAKServicoTarefaErroLista.Add(_AKServicoTarefaErro);
					nCount++;
				}
				if (nCount > 0) bRetorno = true;
			}

			return bRetorno;
		}
		public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
		{
			Boolean bRetorno = false;
			//ObterColecao
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterPorParametrosCustomizados");
			// Sending an empty @from lets this overload share its procedure with the pFrom
			// overload below, with only a where clause supplied.
			db.AddInParameter(dbCommand, "@from", DbType.String, "");
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);
			
			db.AddInParameter(dbCommand, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommand, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommand, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader reader = db.ExecuteReader(dbCommand))
			{
				Int32 nCount = 0;
				while (reader.Read())
				{
					pAKServicoTarefaErroBase _AKServicoTarefaErro = new pAKServicoTarefaErroBase();
					//Necessário Converter o objeto que é do tipo da classe base para o tipo IAKServicoTarefaErro
					dataReaderParaClasse((IAKServicoTarefaErro)_AKServicoTarefaErro, reader);
					pAKServicoTarefaErroLista.Add(_AKServicoTarefaErro);
					nCount++;
				}
				if (nCount > 0) bRetorno = true;
			}

			return bRetorno;
		}
		public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
		{
			Boolean bRetorno = false;
			//ObterColecao
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterPorParametrosCustomizados");
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);

			db.AddInParameter(dbCommand, "@orderBy", DbType.String, pOrderBy);
			db.AddInParameter(dbCommand, "@startRowIndex", DbType.Int32, startRowIndex);
			db.AddInParameter(dbCommand, "@maximumRows", DbType.Int32, maximumRows);

			using (IDataReader reader = db.ExecuteReader(dbCommand))
			{
				Int32 nCount = 0;
				while (reader.Read())
				{
					pAKServicoTarefaErroBase _AKServicoTarefaErro = new pAKServicoTarefaErroBase();
					//Necessário Converter o objeto que é do tipo da classe base para o tipo IAKServicoTarefaErro
					dataReaderParaClasse((IAKServicoTarefaErro)_AKServicoTarefaErro, reader);
					pAKServicoTarefaErroLista.Add(_AKServicoTarefaErro);
					nCount++;
				}
				if (nCount > 0) bRetorno = true;
			}

			return bRetorno;
		}		
		
		public Int32 ObterColecaoCount()
		{
			Int32 nRetorno = 0;

			//ObterColecaoCount
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterColecaoCountTodosRegistros");
			
			// ExecuteScalar gives the first column of the first row. Convert.ToInt32 turns a null
			// result into 0, while a DBNull value makes it throw InvalidCastException.
			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		public int ObterColecaoCountPorParametros(IAKServicoTarefaErro pAKServicoTarefaErro)
		{
			Int32 nRetorno = 0;

			//ObterColecaoCount
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterCountPorParametros");
			// Binds the same three fields as the sample-object overload of
			// ObterColecaoPorParametros, but calls a separate count procedure.
			db.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErro.IdAKServicoTarefaErro);
			db.AddInParameter(dbCommand, "@ErroCodigo", DbType.String, pAKServicoTarefaErro.ErroCodigo);
			db.AddInParameter(dbCommand, "@Erro", DbType.String, pAKServicoTarefaErro.Erro);
			
			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		public int ObterColecaoCountPorParametros(string pWhere)
		{
			Int32 nRetorno = 0;
			//ObterColecaoCount
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterCountPorParametrosCustomizados");
			// As in the pWhere-only collection overload, @from is sent empty, so the count and the
			// page query take the same filter shape.
			db.AddInParameter(dbCommand, "@from", DbType.String, "");
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);
			
			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		#endregion
		//---------------
		//Métodos Básicos
		//---------------
		public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
		{
			Int32 nRetorno = 0;

			//ObterIndexPorParametros
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterIndexPorParametrosCustomizados");
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);
			db.AddInParameter(dbCommand, "@orderBy", DbType.String, pOrderBy);
			// pCodigo names the record to locate under the given from, where and order. The scalar
			// result follows the same null-to-0 conversion as the counts.
			db.AddInParameter(dbCommand, "@codigo", DbType.Int32, pCodigo);

			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
		{
			Int32 nRetorno = 0;
			//ObterColecaoCount
			//-------
			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("AKServicoTarefaErroObterCountPorParametrosCustomizados");
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);

			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}

		//MÉTODOS BÁSICOS
		public Int32 ObterMax(string pCampoNome, string pFrom, string pWhere)
		{
			Int32 nRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("MaxObter");
			// The table name is fixed here, while MaxObter, MinObter and SumObter take it as a
			// parameter; the field, from and where strings come from the caller.
			db.AddInParameter(dbCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErro");
			db.AddInParameter(dbCommand, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);

			// The aggregate is forced into Int32, so a decimal 2.5 would come back as 2 under
			// Convert's round-half-to-even rule.
			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;

		}
		public Int32 ObterMin(string pCampoNome, string pFrom, string pWhere)
		{
			Int32 nRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("MinObter");
			db.AddInParameter(dbCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErro");
			db.AddInParameter(dbCommand, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);

			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		public Int32 ObterSum(string pCampoNome, string pFrom, string pWhere)
		{
			Int32 nRetorno = 0;

			Database db = bancoDeDados.obterConexao();
			DbCommand dbCommand = db.GetStoredProcCommand("SumObter");
			db.AddInParameter(dbCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErro");
			db.AddInParameter(dbCommand, "@campoNome", DbType.String, pCampoNome);
			db.AddInParameter(dbCommand, "@from", DbType.String, pFrom);
			db.AddInParameter(dbCommand, "@where", DbType.String, pWhere);

			// The same Int32 conversion applies to the sum, so a total above 2,147,483,647 throws
			// OverflowException instead of wrapping.
			nRetorno = Convert.ToInt32(db.ExecuteScalar(dbCommand));

			return nRetorno;
		}
		#endregion

		#region Métodos Privados

		/// <summary>
		/// Columns are read by name, so every procedure feeding this method must return
		/// IdAKServicoTarefaErro, ErroCodigo and Erro. A DBNull ErroCodigo or Erro becomes an empty
		/// string, while a DBNull id throws on conversion.
		/// </summary>
		private void dataReaderParaClasse(IAKServicoTarefaErro pAKServicoTarefaErro, IDataReader pIDataReader)
		{
			pAKServicoTarefaErro.IdAKServicoTarefaErro = Convert.ToInt32(pIDataReader["IdAKServicoTarefaErro"].ToString());
			pAKServicoTarefaErro.ErroCodigo = pIDataReader["ErroCodigo"].ToString();
			pAKServicoTarefaErro.Erro = pIDataReader["Erro"].ToString();

			//Marcar Registro como NÃO Alterado
			pAKServicoTarefaErro.RegistroAlterado = false;
		}
		#endregion
	}
}
