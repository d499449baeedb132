using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace AKServicoTarefaDados
{
    /// <summary>
    /// Data access for the AKServicoTarefaErroOcorrencia table through stored procedures. The class
    /// has no fields. Every method obtains a Database and builds a new command, so nothing carries
    /// over between calls. Every reader is disposed by its using block before the method returns.
    /// </summary>
    public class AKServicoTarefaErroOcorrenciaDadosSQL : IAKServicoTarefaErroOcorrenciaDados, ICRUD<IAKServicoTarefaErroOcorrencia>
    {

        // construtor 
        public AKServicoTarefaErroOcorrenciaDadosSQL()
        {
              
        }   

        /// <summary>
        /// Salvar registro novo na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        public void Adicionar(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaAdicionar");

            Db.AddOutParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, 0);

            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa);
            Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pAKServicoTarefaErroOcorrencia.IdCOMEmpresa);
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro);
            Db.AddInParameter(ObjCommand, "@Data", DbType.DateTime, pAKServicoTarefaErroOcorrencia.Data);

            Db.ExecuteNonQuery(ObjCommand);

            // The new key only exists in the output parameter, so it can be read only after
            // ExecuteNonQuery. If the procedure leaves it DBNull, ToString gives an empty string
            // and Convert.ToInt32 throws FormatException even though the command itself completed.
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia = Convert.ToInt32(ObjCommand.Parameters["@IdAKServicoTarefaErroOcorrencia"].Value.ToString());
            // Reached only when both the insert and the key read succeeded. From here the object
            // is marked as matching the stored row.
            pAKServicoTarefaErroOcorrencia.RegistroAlterado = false;

        }

        /// <summary>
        /// Atualizar registro na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        public void Atualizar(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaAtualizar");

            // The key in IdAKServicoTarefaErroOcorrencia selects the row. The four other fields
            // are always sent, never only the changed ones.
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia);
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa);
            Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pAKServicoTarefaErroOcorrencia.IdCOMEmpresa);
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro);
            Db.AddInParameter(ObjCommand, "@Data", DbType.DateTime, pAKServicoTarefaErroOcorrencia.Data);

            Db.ExecuteNonQuery(ObjCommand);
        }

        /// <summary>
        /// Apagar registro na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        public void Remover(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaRemover");

            // Only the key is sent. The other fields of the object are ignored, and the object
            // itself is not changed.
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia);

            Db.ExecuteNonQuery(ObjCommand);
        }

        /// <summary>
        /// Apagar registros na tabela "AKServicoTarefaErroOcorrencia" baseado no from e where passados por parametro
        /// </summary>
        /// <param name="pFrom">Clausula from da pesquisa</param>
        /// <param name="pWhere">Clausula where da pesquisa</param>
        public void Remover(string pFrom, string pWhere)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaRemoverPorParametrosCustomizados");

            // The rows removed are chosen entirely by pFrom and pWhere as the procedure applies
            // them, and this method adds no condition of its own.
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);

            Db.ExecuteNonQuery(ObjCommand);
        }
  	    
		/// <summary>
        /// Apagar registros na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pIdAKServicoTarefa">Codigo da tarefa dos registros a serem apagados</param>
        public void RemoverPorIdAKServicoTarefa(int pIdAKServicoTarefa)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaRemoverPorIdAKServicoTarefa");

            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pIdAKServicoTarefa);

            // The affected row count from ExecuteNonQuery is discarded, so a task with no
            // occurrences completes without any signal.
            Db.ExecuteNonQuery(ObjCommand);

        }
		
		/// <summary>
        /// Apagar registros na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pIdCOMEmpresa">Codigo da empresa dos registros a serem apagados</param>
        public void RemoverPorIdCOMEmpresa(string pIdCOMEmpresa)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaRemoverPorIdCOMEmpresa");

            Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pIdCOMEmpresa);

            // The affected row count is discarded here too, so removing for a company with no rows
            // completes silently.
            Db.ExecuteNonQuery(ObjCommand);

        }
		
		/// <summary>
        /// Apagar registros na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <param name="pIdAKServicoTarefaErro">Codigo do erro dos registros a serem apagados</param>
        public void RemoverPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaRemoverPorIdAKServicoTarefaErro");

            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pIdAKServicoTarefaErro);

            // The affected row count is discarded, so an error id with no occurrences completes
            // silently.
            Db.ExecuteNonQuery(ObjCommand);

        }

        /// <summary>
        /// Se achar o codigo no banco de dados, preenche o objeto com todos os campos
        /// e retorna verdadeiro, do contrario retorna falso
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        /// <param name="pCodigo">codigo ou ID a ser encontrado</param>
        public bool ObterPorCodigo(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, int pCodigo)
        {
            bool retorno = false;
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorCodigo");
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, pCodigo);

            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                // Only the first row is read, and any further rows are ignored. When no row is
                // found, the object is left exactly as it was passed in.
                if (resultado.Read())
                {
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    retorno = true;
                }
            }

            return retorno;   
        }

        /// <summary>
        /// Obtem todos os registros da tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            bool retorno = false;

            // When pRetornarTodosRegistros is false, nothing is queried, the list is left
            // untouched and the method returns false.
            if (pRetornarTodosRegistros)
            {
                Database Db = bancoDeDados.obterConexao();
                DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterColecaoTodosRegistros");

                Db.AddInParameter(ObjCommand, "@orderBy", DbType.String, pOrderBy);
                // startRowIndex and maximumRows are passed through unchecked. Where the index
                // starts and what a zero maximumRows means are settled by the procedure.
                Db.AddInParameter(ObjCommand, "@startRowIndex", DbType.Int32, startRowIndex);
                Db.AddInParameter(ObjCommand, "@maximumRows", DbType.Int32, maximumRows);

                using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
                {
                    int ValoresCount = 0;
                    while (resultado.Read())
                    {
                        pAKServicoTarefaErroOcorrenciaBase pAKServicoTarefaErroOcorrencia = new pAKServicoTarefaErroOcorrenciaBase();
                        dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                        // Rows are appended to whatever the caller's list already holds, and the
                        // list is never cleared here. A null list throws only when the first row
                        // arrives, so a null list with no matching rows returns false without
                        // error.
                        pAKServicoTarefaErroOcorrenciaLista.Add(pAKServicoTarefaErroOcorrencia);

                        ValoresCount++;
                    }

                    // True only when this call added at least one row. An empty result leaves the
                    // list as it was and returns false.
                    if (ValoresCount > 0)
                        retorno = true;
                }
            }

            return retorno;   
        }

        /// <summary>
        /// Obtem registros da tabela "AKServicoTarefaErroOcorrencia" baseado nos parametros de entrada
        /// </summary>
        /// <param name="pIdAKServicoTarefaLista">Lista preenchida com os registros encontrados</param>
        /// <param name="pIdAKServicoTarefa">Codigo da tarefa a ser pesquisada</param>
    	public bool ObterColecaoPorIdAKServicoTarefa<pIdAKServicoTarefaBase>(List<pIdAKServicoTarefaBase> pIdAKServicoTarefaLista, int pIdAKServicoTarefa) where pIdAKServicoTarefaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            bool retorno = false;
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorIdAKServicoTarefa");
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pIdAKServicoTarefa);

            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    pIdAKServicoTarefaBase pAKServicoTarefaErroOcorrencia = new pIdAKServicoTarefaBase();                    
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    // The same append rules as ObterColecao apply: existing entries stay, and a
                    // null list fails only on the first row.
                    pIdAKServicoTarefaLista.Add(pAKServicoTarefaErroOcorrencia);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;   
        }

        /// <summary>
        /// Obtem registros da tabela "AKServicoTarefaErroOcorrencia" baseado nos parametros de entrada
        /// </summary>
        /// <param name="pIdCOMEmpresaLista">Lista preenchida com os registros encontrados</param>
        /// <param name="pIdCOMEmpresa">Codigo da empresa a ser pesquisada</param>
    	public bool ObterColecaoPorIdCOMEmpresa<pIdCOMEmpresaBase>(List<pIdCOMEmpresaBase> pIdCOMEmpresaLista, string pIdCOMEmpresa) where pIdCOMEmpresaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            bool retorno = false;
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorIdCOMEmpresa");
            Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pIdCOMEmpresa);

            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    pIdCOMEmpresaBase pAKServicoTarefaErroOcorrencia = new pIdCOMEmpresaBase();                    
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    // Appended like the other collection methods. IdCOMEmpresa is a string key, so
                    // the search value is sent as DbType.String.
                    pIdCOMEmpresaLista.Add(pAKServicoTarefaErroOcorrencia);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;   
        }

        /// <summary>
        /// Obtem registros da tabela "AKServicoTarefaErroOcorrencia" baseado nos parametros de entrada
        /// </summary>
        /// <param name="pIdAKServicoTarefaErroLista">Lista preenchida com os registros encontrados</param>
        /// <param name="pIdAKServicoTarefaErro">Codigo do erro a ser pesquisado</param>
    	public bool ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase>(List<pIdAKServicoTarefaErroBase> pIdAKServicoTarefaErroLista, int pIdAKServicoTarefaErro) where pIdAKServicoTarefaErroBase : IAKServicoTarefaErroOcorrencia, new()
        {
            bool retorno = false;
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorIdAKServicoTarefaErro");
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pIdAKServicoTarefaErro);

            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    pIdAKServicoTarefaErroBase pAKServicoTarefaErroOcorrencia = new pIdAKServicoTarefaErroBase();                    
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    // Appended like the other collection methods, and the return value again
                    // counts only rows added by this call.
                    pIdAKServicoTarefaErroLista.Add(pAKServicoTarefaErroOcorrencia);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;   
        }

        /// <summary>
        /// Obtem registro da tabela "AKServicoTarefaErroOcorrencia" baseado nos parametros de entrada
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            bool retorno = false;            
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorParametros");
        	// All five fields are sent every time, including zero ids, an empty IdCOMEmpresa or a
        	// null Data. Which of them actually narrow the search is decided by the procedure, not
        	// here.
        	Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia);
			Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa);
			Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pAKServicoTarefaErroOcorrencia.IdCOMEmpresa);
			Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro);
			Db.AddInParameter(ObjCommand, "@Data", DbType.DateTime, pAKServicoTarefaErroOcorrencia.Data);
            
            Db.AddInParameter(ObjCommand, "@orderBy", DbType.String, pOrderBy);
            Db.AddInParameter(ObjCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            Db.AddInParameter(ObjCommand, "@maximumRows", DbType.Int32, maximumRows);

            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    // A fresh instance is created for each row. The object passed in is only read
                    // to fill parameters and is never filled from the result, so a caller can
                    // reuse it as a filter.
                    pAKServicoTarefaErroOcorrenciaBase pAKServicoTarefaErroOcorrenciaExistente = new pAKServicoTarefaErroOcorrenciaBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrenciaExistente, resultado);
                    pAKServicoTarefaErroOcorrenciaLista.Add(pAKServicoTarefaErroOcorrenciaExistente);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;
        }

        /// <summary>
        /// Obtem registro da tabela "AKServicoTarefaErroOcorrencia" baseado no where e orderBy passados por parametros
        /// e preenche uma lista com os registros com startRowIndex e maximumRows.
        /// Utilziar sempre o campo id no inicio do select
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrenciaLista">Lista preenchida com os registros encontrados</param>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            
            bool retorno = false;
                        
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorParametrosCustomizados");

            // Both overloads call the same procedure, but this one always sends an empty @from. A
            // caller that needs its own from clause uses the overload that takes pFrom.
            Db.AddInParameter(ObjCommand, "@from", DbType.String, "");
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            Db.AddInParameter(ObjCommand, "@orderBy", DbType.String, pOrderBy);
            Db.AddInParameter(ObjCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            Db.AddInParameter(ObjCommand, "@maximumRows", DbType.Int32, maximumRows);


            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    pAKServicoTarefaErroOcorrenciaBase pAKServicoTarefaErroOcorrencia = new pAKServicoTarefaErroOcorrenciaBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    pAKServicoTarefaErroOcorrenciaLista.Add(pAKServicoTarefaErroOcorrencia);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;
        }

        /// <summary>
        /// Obtem registro da tabela "AKServicoTarefaErroOcorrencia" baseado no from, where e orderBy passados por parametros
        /// e preenche uma lista com os registros com startRowIndex e maximumRows.
        /// Utilziar sempre o campo id no inicio do select
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrenciaLista">Lista preenchida com os registros encontrados</param>
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            
            bool retorno = false;
                        
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterPorParametrosCustomizados");

            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            Db.AddInParameter(ObjCommand, "@orderBy", DbType.String, pOrderBy);
            Db.AddInParameter(ObjCommand, "@startRowIndex", DbType.Int32, startRowIndex);
            Db.AddInParameter(ObjCommand, "@maximumRows", DbType.Int32, maximumRows);


            using (IDataReader resultado = Db.ExecuteReader(ObjCommand))
            {
                int ValoresCount = 0;
                while (resultado.Read())
                {
                    pAKServicoTarefaErroOcorrenciaBase pAKServicoTarefaErroOcorrencia = new pAKServicoTarefaErroOcorrenciaBase();
                    dataReaderParaClasse(pAKServicoTarefaErroOcorrencia, resultado);
                    // The same append and return rules apply as in the overload without pFrom.
                    pAKServicoTarefaErroOcorrenciaLista.Add(pAKServicoTarefaErroOcorrencia);

                    ValoresCount++;
                }

                if (ValoresCount > 0)
                    retorno = true;

            }

            return retorno;
        }
        
        /// <summary>
        /// Obtem a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <returns>Retorna a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" referente a pesquisa realizada.</returns>
        public int ObterColecaoCount()
        {
            int retorno = 0;
          
            Database Db = bancoDeDados.obterConexao();        
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterColecaoCountTodosRegistros");
            // ExecuteScalar returns the first column of the first row. Convert.ToInt32(object)
            // turns a null result into 0 but throws InvalidCastException on DBNull.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));
            
            return retorno;
        }

        /// <summary>
        /// Obtem a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia"
        /// </summary>
        /// <returns>Retorna a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" referente a pesquisa realizada.</returns>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        public int ObterColecaoCountPorParametros(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            int retorno = 0;           
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterCountPorParametros");
            Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErroOcorrencia", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia);
			Db.AddInParameter(ObjCommand, "@IdAKServicoTarefa", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa);
			Db.AddInParameter(ObjCommand, "@IdCOMEmpresa", DbType.String, pAKServicoTarefaErroOcorrencia.IdCOMEmpresa);
			Db.AddInParameter(ObjCommand, "@IdAKServicoTarefaErro", DbType.Int32, pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro);
			Db.AddInParameter(ObjCommand, "@Data", DbType.DateTime, pAKServicoTarefaErroOcorrencia.Data);
            
            // This sends the same five fields as ObterColecaoPorParametros, so a count and a page
            // built from the same object use identical filter values.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }

        /// <summary>
        /// Obtem a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" baseado no where passado por parametro.
        /// </summary>
        /// <returns>Retorna a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" referente a pesquisa realizada.</returns>
        public int ObterColecaoCountPorParametros(string pWhere)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterCountPorParametrosCustomizados");
            // This uses the same procedure as the two-argument overload, with @from always empty.
            Db.AddInParameter(ObjCommand, "@from", DbType.String, "");
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }

        /// <summary>
        /// Obtem a posicao do registro com o codigo passado na tabela "AKServicoTarefaErroOcorrencia" baseado no from, where e orderBy passados por parametro.
        /// </summary>
        /// <returns>Retorna a posicao do registro na pesquisa realizada.</returns>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterIndexPorParametrosCustomizados");
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            Db.AddInParameter(ObjCommand, "@orderBy", DbType.String, pOrderBy);
            Db.AddInParameter(ObjCommand, "@codigo", DbType.Int32, pCodigo);
            // The value is whatever the procedure returns for pCodigo within the ordered set.
            // Whether the position counts from zero or one, and what comes back for a code not
            // found, are settled by the procedure. A DBNull result throws InvalidCastException in
            // the conversion.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }

        /// <summary>
        /// Obtem a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" baseado no from e where passados por parametro.
        /// </summary>
        /// <returns>Retorna a quantidade de registros na tabela "AKServicoTarefaErroOcorrencia" referente a pesquisa realizada.</returns>
        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("AKServicoTarefaErroOcorrenciaObterCountPorParametrosCustomizados");
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            // The same conversion rules as ObterColecaoCount apply: a null result gives 0 and
            // DBNull throws.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }
		
		/// <summary>
        /// Obtem o valor maximo do campo na tabela "AKServicoTarefaErroOcorrencia" baseado no campo, from e where passados por parametro.
        /// </summary>
        /// <returns>Retorna o valor maximo do campo referente a pesquisa realizada.</returns>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("MaxObter");
            // The table name is fixed here because MaxObter, MinObter and SumObter take the table
            // as a parameter instead of being named after it.
            Db.AddInParameter(ObjCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErroOcorrencia");
            Db.AddInParameter(ObjCommand, "@campoNome", DbType.String, pCampoNome);
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            // The result is forced into an int. Convert.ToInt32 rounds a decimal to the nearest
            // integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4. It throws
            // OverflowException outside the Int32 range and InvalidCastException when the
            // procedure returns DBNull.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }

        /// <summary>
        /// Obtem o valor minimo do campo na tabela "AKServicoTarefaErroOcorrencia" baseado no campo, from e where passados por parametro.
        /// </summary>
        /// <returns>Retorna o valor minimo do campo referente a pesquisa realizada.</returns>
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("MinObter");
            Db.AddInParameter(ObjCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErroOcorrencia");
            Db.AddInParameter(ObjCommand, "@campoNome", DbType.String, pCampoNome);
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            // The same conversion rules as ObterMax apply to the minimum.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }

        /// <summary>
        /// Obtem a soma do campo na tabela "AKServicoTarefaErroOcorrencia" baseado no campo, from e where passados por parametro.
        /// </summary>
        /// <returns>Retorna a soma do campo referente a pesquisa realizada.</returns>
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            int retorno = 0;

            //Monta e executa stored procedure na base da dados
            Database Db = bancoDeDados.obterConexao();
            DbCommand ObjCommand = Db.GetStoredProcCommand("SumObter");
            Db.AddInParameter(ObjCommand, "@tabelaNome", DbType.String, "AKServicoTarefaErroOcorrencia");
            Db.AddInParameter(ObjCommand, "@campoNome", DbType.String, pCampoNome);
            Db.AddInParameter(ObjCommand, "@from", DbType.String, pFrom);
            Db.AddInParameter(ObjCommand, "@where", DbType.String, pWhere);
            // The same conversion rules as ObterMax apply. A sum beyond 2,147,483,647 throws
            // OverflowException rather than wrapping.
            retorno = Convert.ToInt32(Db.ExecuteScalar(ObjCommand));

            return retorno;
        }
        
        /// <summary>
        /// Preenche um objeto de acesso aos dados com os valores passados pelo dataReader
        /// </summary>
        /// <param name="pAKServicoTarefaErroOcorrencia">Objeto de acesso aos dados da tabela "AKServicoTarefaErroOcorrencia"</param>
        /// <param name="pIDataReader">DataReader gerado pela base de dados na instrução sql feita pelos stored procedures.</param>
        private void dataReaderParaClasse(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, IDataReader pIDataReader)
        {
            // Columns are read by name, so their order in the result does not matter, but every
            // name below must be present in each result set that reaches this method. Integer
            // columns go through ToString and Convert.ToInt32(string). A DBNull becomes an empty
            // string and the conversion throws FormatException, so these columns must never come
            // back null.
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErroOcorrencia = Convert.ToInt32(pIDataReader["IdAKServicoTarefaErroOcorrencia"].ToString());
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefa = Convert.ToInt32(pIDataReader["IdAKServicoTarefa"].ToString());
            // A DBNull in this column is stored as an empty string, not as null.
            pAKServicoTarefaErroOcorrencia.IdCOMEmpresa = (pIDataReader["IdCOMEmpresa"].ToString());
            pAKServicoTarefaErroOcorrencia.IdAKServicoTarefaErro = Convert.ToInt32(pIDataReader["IdAKServicoTarefaErro"].ToString());

            // Data is the only column mapped to null. A DBNull value turns into an empty string,
            // and that is what this check catches.
            if (pIDataReader["Data"].ToString().Length == 0)
                pAKServicoTarefaErroOcorrencia.Data = null;
            else
                pAKServicoTarefaErroOcorrencia.Data = Convert.ToDateTime(pIDataReader["Data"].ToString());

            // Set after all field assignments so the object always ends marked as matching the
            // database, whatever those assignments did to the flag.
            pAKServicoTarefaErroOcorrencia.RegistroAlterado = false;

        }
    }
}
