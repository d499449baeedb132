/*
 * Maps task records between objects implementing IAKServicoTarefa and the database, doing every
 * read and write through named stored procedures via the Enterprise Library Database class. Each
 * public method takes a Database from AKBancoDeDados.bancoDeDados.obterConexao, builds a command,
 * binds typed parameters from the object or its arguments, and runs it. The class has no fields,
 * so calls share no state and need no set order. Every query passes each result row to
 * dataReaderParaClasse, the only place where column values are converted onto an object. Both
 * insert and load clear RegistroAlterado, so the object starts out marked unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace AKServicoTarefaDados
{
    using AKBancoDeDados = global::AKServicoTarefaDados; // a tabela AKServicoTarefa está no banco AKServicoTarefa, como as demais tabelas de tarefas
    /// <summary>
    /// Stored-procedure implementation of IAKServicoTarefaDados. It holds no instance fields, so
    /// each method depends only on its arguments and the database.
    /// </summary>
    public class AKServicoTarefaDadosSQL : IAKServicoTarefaDados
    {
        /// <summary>
        /// Writes the task's fields back by key through AKServicoTarefaAtualizar_Part1.
        /// IdAKServicoTarefaStatus is not bound here, so a status change has to go through
        /// StatusAlterar. The object is left as it was, RegistroAlterado included.
        /// </summary>
        public void Atualizar(IAKServicoTarefa pAKServicoTarefa)
        {
            // A Database is fetched on every call. The Enterprise Library execute helpers open and
            // close the connection around each execution, so nothing needs closing here.
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaAtualizar_Part1");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefa);
            bancoDeDados.AddInParameter(comando, "@IdCOMEmpresa", DbType.String, pAKServicoTarefa.IdCOMEmpresa);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaAcao);
            bancoDeDados.AddInParameter(comando, "@IdProprietario", DbType.String, pAKServicoTarefa.IdProprietario);
            bancoDeDados.AddInParameter(comando, "@Data", DbType.DateTime, pAKServicoTarefa.Data);
            bancoDeDados.AddInParameter(comando, "@DataUltimaTentativa", DbType.DateTime, pAKServicoTarefa.DataUltimaTentativa);
            bancoDeDados.AddInParameter(comando, "@DataProximaTentativa", DbType.DateTime, pAKServicoTarefa.DataProximaTentativa);
            bancoDeDados.AddInParameter(comando, "@Erro", DbType.String, pAKServicoTarefa.Erro);
            bancoDeDados.AddInParameter(comando, "@EmailEnviado", DbType.Boolean, pAKServicoTarefa.EmailEnviado);

            bancoDeDados.ExecuteNonQuery(comando);
        }
        /// <summary>
        /// Changes only the status of one task. Just the key and IdAKServicoTarefaStatus are bound,
        /// and every other field in the object is ignored.
        /// </summary>
        public void StatusAlterar(IAKServicoTarefa pAKServicoTarefa)
        {
            try
            {
                Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
                DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaStatusAlterar");

                bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefa);
                bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaStatus);

                bancoDeDados.ExecuteNonQuery(comando);
            }
            catch (Exception)
            {

                // The bare throw rethrows the same exception with its original stack trace, so
                // callers see the failure exactly as if there were no handler.
                throw;
            }

        }
        /// <summary>
        /// Inserts a new task. The key is not sent; it is declared as an Int32 output parameter,
        /// and the value the procedure sets is copied back into IdAKServicoTarefa after execution.
        /// The status is bound here, unlike in Atualizar.
        /// </summary>
        public void Adicionar(IAKServicoTarefa pAKServicoTarefa)
        {

            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaAdicionar");

            // The output parameter's Value only has meaning after ExecuteNonQuery returns, which
            // is why it is read after execution.
            bancoDeDados.AddOutParameter(comando, "@IdAKServicoTarefa", DbType.Int32, 0);
            bancoDeDados.AddInParameter(comando, "@IdCOMEmpresa", DbType.String, pAKServicoTarefa.IdCOMEmpresa);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaAcao);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaStatus);
            bancoDeDados.AddInParameter(comando, "@IdProprietario", DbType.String, pAKServicoTarefa.IdProprietario);
            bancoDeDados.AddInParameter(comando, "@Data", DbType.DateTime, pAKServicoTarefa.Data);
            bancoDeDados.AddInParameter(comando, "@DataUltimaTentativa", DbType.DateTime, pAKServicoTarefa.DataUltimaTentativa);
            bancoDeDados.AddInParameter(comando, "@DataProximaTentativa", DbType.DateTime, pAKServicoTarefa.DataProximaTentativa);
            bancoDeDados.AddInParameter(comando, "@Erro", DbType.String, pAKServicoTarefa.Erro);
            bancoDeDados.AddInParameter(comando, "@EmailEnviado", DbType.Boolean, pAKServicoTarefa.EmailEnviado);

            bancoDeDados.ExecuteNonQuery(comando);
            // The output value goes through ToString and then Convert.ToInt32, so an output of 42
            // becomes "42" and then 42. A DBNull output would turn into an empty string, which
            // Convert.ToInt32 rejects with a FormatException before RegistroAlterado is reached.
            pAKServicoTarefa.IdAKServicoTarefa = System.Convert.ToInt32(comando.Parameters["@IdAKServicoTarefa"].Value.ToString());

            // Marks the object as matching its stored row now that it carries the generated key.
            pAKServicoTarefa.RegistroAlterado = false;
        }
        /// <summary>
        /// Deletes one task by its key. No other field of the object is read.
        /// </summary>
        public void Remover(IAKServicoTarefa pAKServicoTarefa)
        {
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaRemover");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefa.IdAKServicoTarefa);

            bancoDeDados.ExecuteNonQuery(comando);
        }
        /// <summary>
        /// Deletes through AKServicoTarefaRemoverPorParametrosCustomizados, passing the from and
        /// where texts as plain string parameters. How they are applied is decided by that
        /// procedure.
        /// </summary>
        public void Remover(string pFrom, string pWhere)
        {
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaRemoverPorParametrosCustomizados");

            bancoDeDados.AddInParameter(comando, "@from", DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", DbType.String, pWhere);
            bancoDeDados.ExecuteNonQuery(comando);
        }
        /// <summary>
        /// Deletes by action id, binding only that one integer.
        /// </summary>
        public void RemoverPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
        {
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaRemoverPorIdAKServicoTarefaAcao");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", DbType.Int32, pIdAKServicoTarefaAcao);

            bancoDeDados.ExecuteNonQuery(comando);
        }
        /// <summary>
        /// Deletes by status id, binding only that one integer.
        /// </summary>
        public void RemoverPorIdAKServicoTarefaStatus(int pIdAKServicoTarefaStatus)
        {
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaRemoverPorIdAKServicoTarefaStatus");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", DbType.Int32, pIdAKServicoTarefaStatus);

            bancoDeDados.ExecuteNonQuery(comando);
        }
        /// <summary>
        /// Loads one task by key into the object the caller supplies and returns true. With no row,
        /// the object is untouched and false is returned. Only the first row is read, even if more
        /// come back.
        /// </summary>
        public bool ObterPorCodigo(IAKServicoTarefa pAKServicoTarefa, int pCodigo)
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorCodigo");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", DbType.Int32, pCodigo);

            // The using block disposes the reader when it exits, so all mapping must happen inside
            // it.
            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                if (retorno.Read())
                {
                    dataReaderParaClasse(pAKServicoTarefa, retorno);
                    blRetorno = true;
                }
            }

            return blRetorno;
        }
        /// <summary>
        /// Appends one new item per row to the caller's list, which is not cleared first. When
        /// pRetornarTodosRegistros is false, no query runs and false is returned with the list
        /// unchanged. The result reflects only this call: a list holding 3 items that receives 2
        /// rows ends with 5 items and true, while 0 rows leaves 3 items and returns false.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            if (pRetornarTodosRegistros)
            {
                Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
                DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterColecaoTodosRegistros");

                bancoDeDados.AddInParameter(comando, "@orderBy", System.Data.DbType.String, pOrderBy);
                bancoDeDados.AddInParameter(comando, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
                bancoDeDados.AddInParameter(comando, "@maximumRows", System.Data.DbType.Int32, maximumRows);

                using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
                {
                    int intContador = 0;
                    while (retorno.Read())
                    {
                        // The new() constraint lets each row get its own instance of the caller's
                        // concrete type. Reusing one instance would leave every list entry
                        // pointing at the last row.
                        pAKServicoTarefaBase objColecaoItem = new pAKServicoTarefaBase();
                        dataReaderParaClasse(objColecaoItem, retorno);
                        pAKServicoTarefaLista.Add(objColecaoItem);
                        intContador++;
                    }
                    // intContador only feeds this test. Any row read gives true.
                    if (intContador > 0) blRetorno = true;
                }
            }
            return blRetorno;
        }
        /// <summary>
        /// Uses the same append-and-count loop as ObterColecao but always queries, filtering only
        /// by action id and sending no order or paging values.
        /// </summary>
        public bool ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase>(List<pIdAKServicoTarefaAcaoBase> pIdAKServicoTarefaAcaoLista, int pIdAKServicoTarefaAcao) where pIdAKServicoTarefaAcaoBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorIdAKServicoTarefaAcao");
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pIdAKServicoTarefaAcao);

            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                int intContador = 0;
                while (retorno.Read())
                {
                    pIdAKServicoTarefaAcaoBase objColecaoItem = new pIdAKServicoTarefaAcaoBase();
                    dataReaderParaClasse(objColecaoItem, retorno);
                    pIdAKServicoTarefaAcaoLista.Add(objColecaoItem);
                    intContador++;
                }
                if (intContador > 0) blRetorno = true;
            }
            return blRetorno;
        }
        /// <summary>
        /// Uses the same append-and-count loop, filtering only by status id, with no order or
        /// paging values.
        /// </summary>
        public bool ObterColecaoPorIdAKServicoTarefaStatus<pIdAKServicoTarefaStatusBase>(List<pIdAKServicoTarefaStatusBase> pIdAKServicoTarefaStatusLista, int pIdAKServicoTarefaStatus) where pIdAKServicoTarefaStatusBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorIdAKServicoTarefaStatus");
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", System.Data.DbType.Int32, pIdAKServicoTarefaStatus);

            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                int intContador = 0;
                while (retorno.Read())
                {
                    pIdAKServicoTarefaStatusBase objColecaoItem = new pIdAKServicoTarefaStatusBase();
                    dataReaderParaClasse(objColecaoItem, retorno);
                    pIdAKServicoTarefaStatusLista.Add(objColecaoItem);
                    intContador++;
                }
                if (intContador > 0) blRetorno = true;
            }
            return blRetorno;
        }
        /// <summary>
        /// Filter by example: all ten fields of pAKServicoTarefa are bound, the key included,
        /// together with the order and paging values. How unset fields are matched is decided by
        /// AKServicoTarefaObterPorParametros.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, IAKServicoTarefa pAKServicoTarefa, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorParametros");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefa);
            bancoDeDados.AddInParameter(comando, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefa.IdCOMEmpresa);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaAcao);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaStatus);
            bancoDeDados.AddInParameter(comando, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefa.IdProprietario);
            bancoDeDados.AddInParameter(comando, "@Data", System.Data.DbType.DateTime, pAKServicoTarefa.Data);
            bancoDeDados.AddInParameter(comando, "@DataUltimaTentativa", System.Data.DbType.DateTime, pAKServicoTarefa.DataUltimaTentativa);
            bancoDeDados.AddInParameter(comando, "@DataProximaTentativa", System.Data.DbType.DateTime, pAKServicoTarefa.DataProximaTentativa);
            bancoDeDados.AddInParameter(comando, "@Erro", System.Data.DbType.String, pAKServicoTarefa.Erro);
            bancoDeDados.AddInParameter(comando, "@EmailEnviado", System.Data.DbType.Boolean, pAKServicoTarefa.EmailEnviado);

            bancoDeDados.AddInParameter(comando, "@orderBy", System.Data.DbType.String, pOrderBy);
            bancoDeDados.AddInParameter(comando, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            bancoDeDados.AddInParameter(comando, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                int intContador = 0;
                while (retorno.Read())
                {
                    pAKServicoTarefaBase objColecaoItem = new pAKServicoTarefaBase();
                    dataReaderParaClasse(objColecaoItem, retorno);
                    pAKServicoTarefaLista.Add(objColecaoItem);
                    intContador++;
                }
                if (intContador > 0) blRetorno = true;
            }
            return blRetorno;
        }
        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorParametrosCustomizados");


            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, "");
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);
            bancoDeDados.AddInParameter(comando, "@orderBy", System.Data.DbType.String, pOrderBy);
            bancoDeDados.AddInParameter(comando, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            bancoDeDados.AddInParameter(comando, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                int intContador = 0;
                while (retorno.Read())
                {
                    pAKServicoTarefaBase objColecaoItem = new pAKServicoTarefaBase();
                    dataReaderParaClasse(objColecaoItem, retorno);
                    pAKServicoTarefaLista.Add(objColecaoItem);
                    intContador++;
                }
                if (intContador > 0) blRetorno = true;
            }
            return blRetorno;
        }
        /// <summary>
        /// Sends caller-built from and where texts, plus order and paging values, to
        /// AKServicoTarefaObterPorParametrosCustomizados. It appends rows and reports them with the
        /// same loop as the other collection methods.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            bool blRetorno = false;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterPorParametrosCustomizados");


            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);
            bancoDeDados.AddInParameter(comando, "@orderBy", System.Data.DbType.String, pOrderBy);
            bancoDeDados.AddInParameter(comando, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            bancoDeDados.AddInParameter(comando, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (IDataReader retorno = bancoDeDados.ExecuteReader(comando))
            {
                int intContador = 0;
                while (retorno.Read())
                {
                    pAKServicoTarefaBase objColecaoItem = new pAKServicoTarefaBase();
                    dataReaderParaClasse(objColecaoItem, retorno);
                    pAKServicoTarefaLista.Add(objColecaoItem);
                    intContador++;
                }
                if (intContador > 0) blRetorno = true;
            }
            return blRetorno;
        }
        /// <summary>
        /// Converts the procedure's scalar with Convert.ToInt32. A null result, as when no row
        /// comes back, becomes 0, while a DBNull value throws InvalidCastException.
        /// </summary>
        public int ObterColecaoCount()
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterColecaoCountTodosRegistros");
            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));
            return intRetorno;
        }
        /// <summary>
        /// Count counterpart of the filter-by-example collection query. It binds the same ten field
        /// parameters but no order or paging.
        /// </summary>
        public int ObterColecaoCountPorParametros(IAKServicoTarefa pAKServicoTarefa)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterCountPorParametros");

            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefa", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefa);
            bancoDeDados.AddInParameter(comando, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefa.IdCOMEmpresa);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaAcao);
            bancoDeDados.AddInParameter(comando, "@IdAKServicoTarefaStatus", System.Data.DbType.Int32, pAKServicoTarefa.IdAKServicoTarefaStatus);
            bancoDeDados.AddInParameter(comando, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefa.IdProprietario);
            bancoDeDados.AddInParameter(comando, "@Data", System.Data.DbType.DateTime, pAKServicoTarefa.Data);
            bancoDeDados.AddInParameter(comando, "@DataUltimaTentativa", System.Data.DbType.DateTime, pAKServicoTarefa.DataUltimaTentativa);
            bancoDeDados.AddInParameter(comando, "@DataProximaTentativa", System.Data.DbType.DateTime, pAKServicoTarefa.DataProximaTentativa);
            bancoDeDados.AddInParameter(comando, "@Erro", System.Data.DbType.String, pAKServicoTarefa.Erro);
            bancoDeDados.AddInParameter(comando, "@EmailEnviado", System.Data.DbType.Boolean, pAKServicoTarefa.EmailEnviado);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        public int ObterColecaoCountPorParametros(string pWhere)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterCountPorParametrosCustomizados");

            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, "");
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Returns the scalar that AKServicoTarefaObterIndexPorParametrosCustomizados yields for
        /// pCodigo under the given from, where and order texts, converted to int.
        /// </summary>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterIndexPorParametrosCustomizados");

            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);
            bancoDeDados.AddInParameter(comando, "@orderBy", System.Data.DbType.String, pOrderBy);
            bancoDeDados.AddInParameter(comando, "@codigo", System.Data.DbType.Int32, pCodigo);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Count counterpart of the from-and-where collection overload, sharing its procedure with
        /// the where-only count.
        /// </summary>
        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("AKServicoTarefaObterCountPorParametrosCustomizados");

            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Uses the shared MaxObter procedure with the table name fixed to AKServicoTarefa and the
        /// column named by pCampoNome. The result must fit an int: Convert.ToInt32 throws
        /// OverflowException for a value such as 3000000000.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("MaxObter");

            bancoDeDados.AddInParameter(comando, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefa");
            bancoDeDados.AddInParameter(comando, "@campoNome", System.Data.DbType.String, pCampoNome);
            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Has the same shape as ObterMax but goes through MinObter. A null scalar becomes 0, so a
        /// 0 result does not by itself show that a row matched.
        /// </summary>
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("MinObter");

            bancoDeDados.AddInParameter(comando, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefa");
            bancoDeDados.AddInParameter(comando, "@campoNome", System.Data.DbType.String, pCampoNome);
            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Has the same shape through SumObter. Any returned sum outside the Int32 range of
        /// -2147483648 to 2147483647 makes Convert.ToInt32 throw OverflowException.
        /// </summary>
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            int intRetorno = 0;
            Database bancoDeDados = AKBancoDeDados.bancoDeDados.obterConexao();
            DbCommand comando = bancoDeDados.GetStoredProcCommand("SumObter");

            bancoDeDados.AddInParameter(comando, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefa");
            bancoDeDados.AddInParameter(comando, "@campoNome", System.Data.DbType.String, pCampoNome);
            bancoDeDados.AddInParameter(comando, "@from", System.Data.DbType.String, pFrom);
            bancoDeDados.AddInParameter(comando, "@where", System.Data.DbType.String, pWhere);

            intRetorno = System.Convert.ToInt32(bancoDeDados.ExecuteScalar(comando));

            return intRetorno;
        }
        /// <summary>
        /// Copies the current row onto the object by column name, so every procedure feeding it
        /// must return all ten columns under these names. Each value is turned into a string first
        /// and converted from that string.
        /// </summary>
        private void dataReaderParaClasse(IAKServicoTarefa pAKServicoTarefa, IDataReader pIDataReader)
        {
            // The key and the two id columns are treated as required. A NULL reads as DBNull,
            // whose string is empty, and Convert.ToInt32 throws FormatException on it.
            pAKServicoTarefa.IdAKServicoTarefa = System.Convert.ToInt32(pIDataReader["IdAKServicoTarefa"].ToString());
            // A NULL in a string column arrives as an empty string rather than null. Erro below
            // behaves the same way.
            pAKServicoTarefa.IdCOMEmpresa = pIDataReader["IdCOMEmpresa"].ToString();
            pAKServicoTarefa.IdAKServicoTarefaAcao = System.Convert.ToInt32(pIDataReader["IdAKServicoTarefaAcao"].ToString());
            pAKServicoTarefa.IdAKServicoTarefaStatus = System.Convert.ToInt32(pIDataReader["IdAKServicoTarefaStatus"].ToString());
            pAKServicoTarefa.IdProprietario = pIDataReader["IdProprietario"].ToString();
            // In nullable columns an empty string stands for NULL and maps to null; for example, a
            // NULL DataUltimaTentativa gives "" and then null. A stored date is formatted and
            // parsed back using the current culture.
            if (pIDataReader["Data"].ToString().Length == 0) pAKServicoTarefa.Data = null; else pAKServicoTarefa.Data = System.Convert.ToDateTime(pIDataReader["Data"].ToString());
            if (pIDataReader["DataUltimaTentativa"].ToString().Length == 0) pAKServicoTarefa.DataUltimaTentativa = null; else pAKServicoTarefa.DataUltimaTentativa = System.Convert.ToDateTime(pIDataReader["DataUltimaTentativa"].ToString());
            if (pIDataReader["DataProximaTentativa"].ToString().Length == 0) pAKServicoTarefa.DataProximaTentativa = null; else pAKServicoTarefa.DataProximaTentativa = System.Convert.ToDateTime(pIDataReader["DataProximaTentativa"].ToString());
            pAKServicoTarefa.Erro = pIDataReader["Erro"].ToString();
            // EmailEnviado follows the same empty-means-null rule. A Boolean value's text, "True"
            // or "False", is accepted by Convert.ToBoolean.
            if (pIDataReader["EmailEnviado"].ToString().Length == 0) pAKServicoTarefa.EmailEnviado = null; else pAKServicoTarefa.EmailEnviado = System.Convert.ToBoolean(pIDataReader["EmailEnviado"].ToString());

            // Freshly loaded objects start out marked as unchanged.
            pAKServicoTarefa.RegistroAlterado = false;
        }

    }
}
