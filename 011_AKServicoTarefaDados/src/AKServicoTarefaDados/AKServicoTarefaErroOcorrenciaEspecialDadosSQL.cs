/*
 * Maps IAKServicoTarefaErroOcorrenciaEspecial objects to and from SQL stored procedures through
 * the Enterprise Library Database API. Each public method gets a Database from
 * bancoDeDados.obterConexao() and builds a stored procedure command. It binds either the entity's
 * fields or the caller's filter strings as parameters, then runs the command as a non-query, a
 * reader or a scalar. Every row a reader returns goes through the private dataReaderParaClasse,
 * which copies the columns into an entity and clears its RegistroAlterado flag. Inserted objects
 * get the same cleared flag from Adicionar. No state is kept between calls, and each call builds
 * its own command.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AKServicoTarefaDados
{
    /// <summary>
    /// Implements both the entity-specific data interface and the generic ICRUD contract for the
    /// same entity, so callers can reach the same methods through either type.
    /// </summary>
    public class AKServicoTarefaErroOcorrenciaEspecialDadosSQL : IAKServicoTarefaErroOcorrenciaEspecialDados, ICRUD<IAKServicoTarefaErroOcorrenciaEspecial>
    {
        #region Métodos públicos

        /// <summary>
        /// Inserts a new row and writes the key produced by the procedure back into the object; the
        /// incoming IdAKServicoTarefaErroOcorrenciaEspecial value is never sent.
        /// </summary>
        public void Adicionar(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialAdicionar");

            // The key is registered as an output parameter with size 0, and its value can only be
            // read from dbCommand.Parameters after ExecuteNonQuery has returned.
            banco.AddOutParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, 0);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaAcao);
            // The company and owner identifiers are bound as strings, while the other identifiers
            // are bound as Int32.
            banco.AddInParameter(dbCommand, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdCOMEmpresa);
            banco.AddInParameter(dbCommand, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdProprietario);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErro);
            banco.AddInParameter(dbCommand, "@Data", System.Data.DbType.DateTime, pAKServicoTarefaErroOcorrenciaEspecial.Data);
            banco.ExecuteNonQuery(dbCommand);

            // The output value is converted through its string form, so an output of 57 becomes
            // "57" and then 57 in the object. If the procedure leaves the output NULL,
            // DBNull.ToString() yields an empty string and Convert.ToInt32 throws FormatException,
            // after the insert has already run.
            pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial = Convert.ToInt32(dbCommand.Parameters["@IdAKServicoTarefaErroOcorrenciaEspecial"].Value.ToString());
            // Clearing RegistroAlterado marks the in-memory object as matching the stored row,
            // which is the same state dataReaderParaClasse leaves after a load.
            pAKServicoTarefaErroOcorrenciaEspecial.RegistroAlterado = false;
        }

        /// <summary>
        /// Sends every field to the update procedure, keyed by
        /// IdAKServicoTarefaErroOcorrenciaEspecial. Nothing is read back, and RegistroAlterado
        /// keeps whatever value it had before the call.
        /// </summary>
        public void Atualizar(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
        {

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialAtualizar");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaAcao);
            banco.AddInParameter(dbCommand, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdCOMEmpresa);
            banco.AddInParameter(dbCommand, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdProprietario);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErro);
            banco.AddInParameter(dbCommand, "@Data", System.Data.DbType.DateTime, pAKServicoTarefaErroOcorrenciaEspecial.Data);
            banco.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Deletes by the object's key alone; the other fields are not sent and the object itself
        /// is not changed.
        /// </summary>
        public void Remover(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
        {

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialRemover");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial); 
            banco.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Deletes using FROM and WHERE fragments supplied by the caller, which are passed as plain
        /// string parameters; how they are combined is decided inside the stored procedure.
        /// </summary>
        public void Remover(string pFrom, string pWhere)
        {

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialRemoverPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            banco.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Deletes every row the procedure matches on the given action identifier, which can be
        /// more than one; the affected-row count from ExecuteNonQuery is discarded.
        /// </summary>
        public void RemoverPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
        {
             
            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();
            
            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialRemoverPorIdAKServicoTarefaAcao");
            
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pIdAKServicoTarefaAcao); 
            banco.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Follows the same pattern as RemoverPorIdAKServicoTarefaAcao, but filters by the error
        /// identifier instead.
        /// </summary>
        public void RemoverPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
             
            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();
            
            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialRemoverPorIdAKServicoTarefaErro");
            
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pIdAKServicoTarefaErro); 
            banco.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Fills the caller's object in place instead of returning a new one; the bool result tells
        /// whether a row was found.
        /// </summary>
        public bool ObterPorCodigo(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, int pCodigo)
        {
            bool retorno = false;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorCodigo");

            // pCodigo is the lookup key. The object's own IdAKServicoTarefaErroOcorrenciaEspecial
            // is not used for the lookup and is overwritten when a row is found.
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, pCodigo);

            // The using block disposes the reader even when mapping a column throws partway
            // through a row.
            using (System.Data.IDataReader dataReader = banco.ExecuteReader(dbCommand))
            {
                // Only the first row is read and any further rows are ignored. When no row exists,
                // the object keeps its previous values and the method returns false.
                if (dataReader.Read())
                {
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrenciaEspecial, dataReader);
                    retorno = true;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Appends rows to the caller's list without clearing it first, so any items already in the
        /// list stay ahead of the new ones.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaErroOcorrenciaEspecialBase>(System.Collections.Generic.List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            // When pRetornarTodosRegistros is false, no query runs, the list is left untouched and
            // the method returns false.
            if (pRetornarTodosRegistros)
            {
                System.Data.IDataReader dataReader;

                Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

                System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterColecaoTodosRegistros");

                // Ordering and paging are left to the procedure: pOrderBy goes as text, and the
                // procedure interprets startRowIndex and maximumRows.
                banco.AddInParameter(dbCommand, "@orderBy", System.Data.DbType.String, pOrderBy);
                banco.AddInParameter(dbCommand, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
                banco.AddInParameter(dbCommand, "@maximumRows", System.Data.DbType.Int32, maximumRows);

                using (dataReader = banco.ExecuteReader(dbCommand))
                {
                    int registrosLidos = 0;
                    while (dataReader.Read())
                    {
                        // A new instance is needed for each row because the list holds references;
                        // reusing one object would make every list entry show the last row read.
                        pAKServicoTarefaErroOcorrenciaEspecialBase coluna = new pAKServicoTarefaErroOcorrenciaEspecialBase();
                        dataReaderParaClasse(coluna, dataReader);
                        pAKServicoTarefaErroOcorrenciaEspecialLista.Add(coluna);
                        registrosLidos++;
                    }
                    // The result reports whether this call added any rows, not whether the list is
                    // non-empty. A list that already held items still returns false when the query
                    // yields no rows.
                    if (registrosLidos > 0)
                        retorno = true;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Loads every row for one action identifier, with no paging or ordering parameters. The
        /// generic type lets callers receive their own implementation of the entity interface,
        /// which must have a public parameterless constructor.
        /// </summary>
        public bool ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase>(System.Collections.Generic.List<pIdAKServicoTarefaAcaoBase> pIdAKServicoTarefaAcaoLista, int pIdAKServicoTarefaAcao) where pIdAKServicoTarefaAcaoBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            System.Data.IDataReader dataReader;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorIdAKServicoTarefaAcao");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pIdAKServicoTarefaAcao);
            
            using (dataReader = banco.ExecuteReader(dbCommand))
            {
                int registrosLidos = 0;
                while (dataReader.Read())
                {
                    pIdAKServicoTarefaAcaoBase idAKServicoTarefaAcao = new pIdAKServicoTarefaAcaoBase();
                    dataReaderParaClasse(idAKServicoTarefaAcao, dataReader);
                    pIdAKServicoTarefaAcaoLista.Add(idAKServicoTarefaAcao);
                    registrosLidos++;
                }
                if (registrosLidos > 0)
                    retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// Follows the same flow as ObterColecaoPorIdAKServicoTarefaAcao, but filters by the error
        /// identifier.
        /// </summary>
        public bool ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase>(System.Collections.Generic.List<pIdAKServicoTarefaErroBase> pIdAKServicoTarefaErroLista, int pIdAKServicoTarefaErro) where pIdAKServicoTarefaErroBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            System.Data.IDataReader dataReader;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorIdAKServicoTarefaErro");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pIdAKServicoTarefaErro);

            using (dataReader = banco.ExecuteReader(dbCommand))
            {
                int registrosLidos = 0;
                while (dataReader.Read())
                {
                    pIdAKServicoTarefaErroBase idAKServicoTarefaErro = new pIdAKServicoTarefaErroBase();
                    dataReaderParaClasse(idAKServicoTarefaErro, dataReader);
                    pIdAKServicoTarefaErroLista.Add(idAKServicoTarefaErro);
                    registrosLidos++;
                }
                if (registrosLidos > 0)
                    retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// Query by example: every field of the given object is sent as a filter together with
        /// ordering and paging. Which values the procedure treats as "no filter", such as 0 or
        /// null, is decided inside the procedure.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(System.Collections.Generic.List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            System.Data.IDataReader dataReader;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorParametros");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaAcao);
            banco.AddInParameter(dbCommand, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdCOMEmpresa);
            banco.AddInParameter(dbCommand, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdProprietario);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErro);
            banco.AddInParameter(dbCommand, "@Data", System.Data.DbType.DateTime, pAKServicoTarefaErroOcorrenciaEspecial.Data); 
            banco.AddInParameter(dbCommand, "@orderBy", System.Data.DbType.String, pOrderBy);
            banco.AddInParameter(dbCommand, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            banco.AddInParameter(dbCommand, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (dataReader = banco.ExecuteReader(dbCommand))
            {
                int registrosLidos = 0;
                while (dataReader.Read())
                {
                    pAKServicoTarefaErroOcorrenciaEspecialBase pAKServicoTarefaErroOcorrenciaEspecialTemp = new pAKServicoTarefaErroOcorrenciaEspecialBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrenciaEspecialTemp, dataReader);
                    pAKServicoTarefaErroOcorrenciaEspecialLista.Add(pAKServicoTarefaErroOcorrenciaEspecialTemp);
                    registrosLidos++;
                }
                if (registrosLidos > 0)
                    retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// Passes an empty FROM fragment, so only the caller's WHERE text narrows the query; in
        /// every other way it matches the overload that takes pFrom.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(System.Collections.Generic.List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            System.Data.IDataReader dataReader;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, "");
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            banco.AddInParameter(dbCommand, "@orderBy", System.Data.DbType.String, pOrderBy);
            banco.AddInParameter(dbCommand, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            banco.AddInParameter(dbCommand, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (dataReader = banco.ExecuteReader(dbCommand))
            {
                int registrosLidos = 0;
                while (dataReader.Read())
                {
                    pAKServicoTarefaErroOcorrenciaEspecialBase pAKServicoTarefaErroOcorrenciaEspecialTemp = new pAKServicoTarefaErroOcorrenciaEspecialBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrenciaEspecialTemp, dataReader);
                    pAKServicoTarefaErroOcorrenciaEspecialLista.Add(pAKServicoTarefaErroOcorrenciaEspecialTemp);
                    registrosLidos++;
                }
                if (registrosLidos > 0)
                    retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// The most general query form: the FROM and WHERE fragments, ordering and paging all pass
        /// straight to the same customized procedure that the pWhere-only overload uses.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(System.Collections.Generic.List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            bool retorno = false;

            System.Data.IDataReader dataReader;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            banco.AddInParameter(dbCommand, "@orderBy", System.Data.DbType.String, pOrderBy);
            banco.AddInParameter(dbCommand, "@startRowIndex", System.Data.DbType.Int32, startRowIndex);
            banco.AddInParameter(dbCommand, "@maximumRows", System.Data.DbType.Int32, maximumRows);

            using (dataReader = banco.ExecuteReader(dbCommand))
            {
                int registrosLidos = 0;
                while (dataReader.Read())
                {
                    pAKServicoTarefaErroOcorrenciaEspecialBase pAKServicoTarefaErroOcorrenciaEspecialTemp = new pAKServicoTarefaErroOcorrenciaEspecialBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrenciaEspecialTemp, dataReader);
                    pAKServicoTarefaErroOcorrenciaEspecialLista.Add(pAKServicoTarefaErroOcorrenciaEspecialTemp);
                    registrosLidos++;
                }
                if (registrosLidos > 0)
                    retorno = true;
            }

            return retorno;
        }

        /// <summary>
        /// Counts all rows through ExecuteScalar. Convert.ToInt32 turns a null scalar into 0 but
        /// throws InvalidCastException on a DBNull value.
        /// </summary>
        public int ObterColecaoCount()
        {
            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterColecaoCountTodosRegistros");

            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;
        }

        /// <summary>
        /// Uses the same example-object filter as the ObterColecaoPorParametros overload that takes
        /// an object, so a page of rows and its total can come from the same criteria.
        /// </summary>
        public int ObterColecaoCountPorParametros(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterCountPorParametros");

            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErroOcorrenciaEspecial", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaAcao", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaAcao);
            banco.AddInParameter(dbCommand, "@IdCOMEmpresa", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdCOMEmpresa);
            banco.AddInParameter(dbCommand, "@IdProprietario", System.Data.DbType.String, pAKServicoTarefaErroOcorrenciaEspecial.IdProprietario);
            banco.AddInParameter(dbCommand, "@IdAKServicoTarefaErro", System.Data.DbType.Int32, pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErro);
            banco.AddInParameter(dbCommand, "@Data", System.Data.DbType.DateTime, pAKServicoTarefaErroOcorrenciaEspecial.Data);

            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;
        }

        /// <summary>
        /// Sends an empty FROM fragment, matching the ObterColecaoPorParametros overload that takes
        /// only pWhere.
        /// </summary>
        public int ObterColecaoCountPorParametros(string pWhere)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterCountPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, "");
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);

            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;
        }

        /// <summary>
        /// Returns the single scalar the procedure produces for pCodigo within the filtered,
        /// ordered set; the procedure defines how that value is numbered.
        /// </summary>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterIndexPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            banco.AddInParameter(dbCommand, "@orderBy", System.Data.DbType.String, pOrderBy);
            banco.AddInParameter(dbCommand, "@codigo", System.Data.DbType.Int32, pCodigo);

            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;
        }

        /// <summary>
        /// The count counterpart of the ObterColecaoPorParametros overload that takes FROM, WHERE,
        /// ordering and paging.
        /// </summary>
        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaEspecialObterCountPorParametrosCustomizados");

            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);

            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;
        }

        /// <summary>
        /// Calls the shared MaxObter procedure with this entity's table name fixed, so pCampoNome,
        /// pFrom and pWhere are the only parts the caller controls.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("MaxObter");

            banco.AddInParameter(dbCommand, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefaErroOcorrenciaEspecial");
            banco.AddInParameter(dbCommand, "@campoNome", System.Data.DbType.String, pCampoNome);
            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            // The scalar is forced into Int32. A decimal result is rounded, a value outside the
            // Int32 range throws OverflowException, and a DBNull result throws
            // InvalidCastException.
            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;

        }

        /// <summary>
        /// Works like ObterMax but calls MinObter, and the result follows the same Int32 conversion
        /// rules.
        /// </summary>
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("MinObter");

            banco.AddInParameter(dbCommand, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefaErroOcorrenciaEspecial");
            banco.AddInParameter(dbCommand, "@campoNome", System.Data.DbType.String, pCampoNome);
            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;

        }

        /// <summary>
        /// Follows the same pattern through SumObter. A sum too large for Int32, such as
        /// 3,000,000,000, throws OverflowException during conversion instead of wrapping around.
        /// </summary>
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {

            int retorno = 0;

            Microsoft.Practices.EnterpriseLibrary.Data.Database banco = bancoDeDados.obterConexao();

            System.Data.Common.DbCommand dbCommand = banco.GetStoredProcCommand("SumObter");

            banco.AddInParameter(dbCommand, "@tabelaNome", System.Data.DbType.String, "AKServicoTarefaErroOcorrenciaEspecial");
            banco.AddInParameter(dbCommand, "@campoNome", System.Data.DbType.String, pCampoNome);
            banco.AddInParameter(dbCommand, "@from", System.Data.DbType.String, pFrom);
            banco.AddInParameter(dbCommand, "@where", System.Data.DbType.String, pWhere);
            retorno = Convert.ToInt32(banco.ExecuteScalar(dbCommand));

            return retorno;

        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Copies one reader row into the entity by column name, so every procedure that feeds this
        /// method must return columns with exactly these names.
        /// </summary>
        private void dataReaderParaClasse(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, System.Data.IDataReader pIDataReader)
        {

            // Integer columns are parsed from their string form, so a NULL in any of them becomes
            // "" and Convert.ToInt32 throws FormatException.
            pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErroOcorrenciaEspecial = Convert.ToInt32(pIDataReader["IdAKServicoTarefaErroOcorrenciaEspecial"].ToString());
            pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaAcao = Convert.ToInt32(pIDataReader["IdAKServicoTarefaAcao"].ToString());
            // The string columns receive DBNull as an empty string, not as null.
            pAKServicoTarefaErroOcorrenciaEspecial.IdCOMEmpresa = pIDataReader["IdCOMEmpresa"].ToString();
            pAKServicoTarefaErroOcorrenciaEspecial.IdProprietario = pIDataReader["IdProprietario"].ToString();
            pAKServicoTarefaErroOcorrenciaEspecial.IdAKServicoTarefaErro = Convert.ToInt32(pIDataReader["IdAKServicoTarefaErro"].ToString());

            // Data is the only column that tolerates NULL: DBNull.ToString() is empty, so the
            // property is set to null. Any other value is parsed back with Convert.ToDateTime,
            // which uses the current culture.
            if (pIDataReader["Data"].ToString().Length == 0)
                pAKServicoTarefaErroOcorrenciaEspecial.Data = null;
            else
                pAKServicoTarefaErroOcorrenciaEspecial.Data = Convert.ToDateTime(pIDataReader["Data"].ToString());

            // Clearing the flag last leaves every filled object marked as unchanged, even if the
            // caller's object had pending changes before it was filled.
            pAKServicoTarefaErroOcorrenciaEspecial.RegistroAlterado = false;
        }

        #endregion
    }
}
