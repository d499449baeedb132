/*
 * Holds a list of AKServicoTarefaErroOcorrencia entities and fills it through
 * AKServicoTarefaErroOcorrenciaDados. Each loading constructor creates a data object and passes
 * this same list to it, so the rows are added to the new instance while it is being constructed.
 * The ObterColecao and foreign-key methods never read or change the instance they are called on;
 * each returns a new list, so an empty instance can serve as a factory. The entity class's own
 * ObterColecaoPor methods call them that way. The count, index, max, min and sum methods hand
 * their filter strings or entity to a new data object and return its integer result unchanged.
 */
using System;
using System.Collections.Generic;
using AKServicoTarefaDados;
namespace AKServicoTarefaNegocio
{
	/// <summary>
	/// Classe que representa a tabela AKServicoTarefaErroOcorrencia no banco de dados.
	/// </summary>
    [Serializable()]
    public class AKServicoTarefaErroOcorrenciaCol : List<AKServicoTarefaErroOcorrencia>
    {
        #region Construtores

        /// <summary>
        /// Creates an empty list without touching the database. The foreign-key methods below
        /// create one of these first and let the data object fill it.
        /// </summary>
        public AKServicoTarefaErroOcorrenciaCol()
        {
        }

        public AKServicoTarefaErroOcorrenciaCol(bool pRetornarTodosRegistros)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Passes a null order clause and zero for both start row and maximum rows. These are
            // the same two positions the paged overload fills from its caller. The data object
            // decides what pRetornarTodosRegistros selects.
            objDados.ObterColecao(this, pRetornarTodosRegistros, null, 0, 0);
        }

        public AKServicoTarefaErroOcorrenciaCol(bool pRetornarTodosRegistros, string pOrderBy)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }

        public AKServicoTarefaErroOcorrenciaCol(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Query by example: the filter comes from the given entity object instead of a text
        /// clause, and the entity itself is handed to the data layer.
        /// </summary>
        public AKServicoTarefaErroOcorrenciaCol(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBY)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pAKServicoTarefaErroOcorrencia, pOrderBY, 0, 0);
        }

        public AKServicoTarefaErroOcorrenciaCol(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pAKServicoTarefaErroOcorrencia, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// pWhere and pOrderBY reach the data object as plain text, unchanged. The caller must
        /// therefore write them in the form the data layer expects.
        /// </summary>
        public AKServicoTarefaErroOcorrenciaCol(string pWhere, string pOrderBY)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pWhere, pOrderBY, 0, 0);
        }

        /// <summary>
        /// Adds pFrom ahead of the where clause. The other overloads follow the same pattern, with
        /// startRowIndex and maximumRows passed through untouched.
        /// </summary>
        public AKServicoTarefaErroOcorrenciaCol(string pFrom, string pWhere, string pOrderBY)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pFrom, pWhere, pOrderBY, 0, 0);
        }

        public AKServicoTarefaErroOcorrenciaCol(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        public AKServicoTarefaErroOcorrenciaCol(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            objDados.ObterColecaoPorParametros(this, pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        #endregion Construtores

        #region Métodos - Início

        // Métodos ObterColecao...

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(bool pRetornarTodosRegistros)
        {
            // Builds and returns a new loaded list through the matching constructor rather than
            // filling this one. A list the method is called on keeps whatever it held before.
            return new AKServicoTarefaErroOcorrenciaCol(pRetornarTodosRegistros);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pRetornarTodosRegistros, pOrderBy);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBY)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pAKServicoTarefaErroOcorrencia, pOrderBY);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pAKServicoTarefaErroOcorrencia, pOrderBY, startRowIndex, maximumRows);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pWhere, pOrderBY);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pFrom, pWhere, pOrderBY);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroOcorrenciaCol(pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }



        // Métodos ObterColecaoPorEstrangeira...
        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdAKServicoTarefa(int pIdAKServicoTarefa)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // The result list is created empty here and handed to the data object, which fills it
            // for pIdAKServicoTarefa. The fill happens in place, so the same reference is
            // returned.
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            objDados.ObterColecaoPorIdAKServicoTarefa(retorno, pIdAKServicoTarefa);
            return retorno;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdCOMEmpresa(string pIdCOMEmpresa)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // pIdCOMEmpresa is a string key, unlike the two integer foreign keys. It follows the
            // same create-then-fill order as the method above.
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            objDados.ObterColecaoPorIdCOMEmpresa(retorno, pIdCOMEmpresa);
            return retorno;
        }

        public AKServicoTarefaErroOcorrenciaCol ObterColecaoPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            AKServicoTarefaErroOcorrenciaCol retorno = new AKServicoTarefaErroOcorrenciaCol();
            objDados.ObterColecaoPorIdAKServicoTarefaErro(retorno, pIdAKServicoTarefaErro);
            return retorno;
        }



        // ObterColecaoCount...
        public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Asks the data object for a count without passing any filter or paging argument
            // along.
            return objDados.ObterColecaoCount();
        }

        // ObterColecaoCountPorParametros...
        public int ObterColecaoCount(AKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Counts with the given entity as the filter, the same kind of argument the
            // query-by-example constructors load with. Only the entity is forwarded.
            return objDados.ObterColecaoCountPorParametros(pAKServicoTarefaErroOcorrencia);
        }

        public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Only pWhere is passed on for counting. The ordering and paging arguments do not
            // reach the data object here.
            return objDados.ObterColecaoCountPorParametros(pWhere);
        }

        public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            return objDados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }

        // ObterColecaoIndexPorParametros...
        public int ObterColecaoIndex(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Returns whatever integer the data object computes for pCodigo under the given from,
            // where and order clauses. The caller gets it with no checks or changes.
            return objDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }



		// Métodos ObterMax...
		public int ObterMax(string pCampoNome, string pFrom, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // pCampoNome names the column as text for the data object. The result comes back as an
            // int, whatever the column holds.
            return objDados.ObterMax(pCampoNome, pFrom, pWhere);
		}

		public int ObterMax(string pCampoNome, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Same as the three-argument overload, but with an empty string in the from position.
            // The ObterMin and ObterSum pairs below repeat this two-overload layout.
            return objDados.ObterMax(pCampoNome, "", pWhere);
		}



		// Métodos ObterMin...
		public int ObterMin(string pCampoNome, string pFrom, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Mirrors ObterMax: the column name, from and where strings are forwarded as given,
            // and the data object's int is returned.
            return objDados.ObterMin(pCampoNome, pFrom, pWhere);
		}

		public int ObterMin(string pCampoNome, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            return objDados.ObterMin(pCampoNome, "", pWhere);
		}



		// Métodos ObterSum...
		public int ObterSum(string pCampoNome, string pFrom, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            return objDados.ObterSum(pCampoNome, pFrom, pWhere);
		}

		public int ObterSum(string pCampoNome, string pWhere)
		{
		    AKServicoTarefaErroOcorrenciaDados objDados = new AKServicoTarefaErroOcorrenciaDados();
            // Passes an empty from argument like the other two-argument aggregate overloads, so
            // the table source is left to the data object.
            return objDados.ObterSum(pCampoNome, "", pWhere);
		}

		#endregion Métodos
    }
}
