/*
 * Loads task records into a generic list through the data-layer class AKServicoTarefaDados, and
 * forwards count, index and aggregate queries to that same class. Each loading constructor creates
 * its own data object and passes the list itself as the target, so the list holds whatever that
 * call adds. The ObterColecao methods do not read the current list. Each builds and returns a new
 * list through the matching constructor, so any instance can serve as the entry point for a query.
 * The remaining methods return a single int from the data layer and leave the list untouched.
 */
using System;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Marked serializable, so a list of this type can go through binary serialization as long as
    /// its elements can too.
    /// </summary>
    [Serializable()]
	public class AKServicoTarefaCol : System.Collections.Generic.List<AKServicoTarefa>
	{
		/// <summary>
		/// Builds an empty list without any data call. The ObterColecaoPor... methods further down
		/// start from a list like this and then have it filled.
		/// </summary>
		public AKServicoTarefaCol()
		{
		}

        #region Construtores
        /// <summary>
        /// Passes null for the ordering and 0 for both startRowIndex and maximumRows. This makes it
        /// the same call as the four-argument form with those values.
        /// </summary>
        public AKServicoTarefaCol(bool pRetornarTodosRegistros)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, null, 0, 0);
        }
        public AKServicoTarefaCol(bool pRetornarTodosRegistros,string pOrderBy)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }
        /// <summary>
        /// startRowIndex and maximumRows go to the data layer unchanged; the shorter forms pass 0
        /// for both.
        /// </summary>
        public AKServicoTarefaCol(bool pRetornarTodosRegistros,string pOrderBy,int startRowIndex,int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        /// <summary>
        /// The example AKServicoTarefa object is handed to ObterColecaoPorParametros as the filter,
        /// together with the ordering.
        /// </summary>
        public AKServicoTarefaCol(AKServicoTarefa pAKServicoTarefa,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this, pAKServicoTarefa, pOrderBY, 0, 0);
		}
        public AKServicoTarefaCol(AKServicoTarefa pAKServicoTarefa,string pOrderBY,int startRowIndex,int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this, pAKServicoTarefa, pOrderBY, startRowIndex, maximumRows);
		}
        /// <summary>
        /// Takes the filter as condition text, which goes to the data layer as given; this class
        /// neither checks nor changes it.
        /// </summary>
        public AKServicoTarefaCol(string pWhere,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this,  pWhere, pOrderBY, 0, 0);
		}
        /// <summary>
        /// Adds pFrom as its own argument ahead of pWhere, which selects a different
        /// ObterColecaoPorParametros overload from the two-string form.
        /// </summary>
        public AKServicoTarefaCol(string pFrom,string pWhere,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this, pFrom, pWhere, pOrderBY, 0, 0);
		}
        public AKServicoTarefaCol(string pWhere,string pOrderBY,int startRowIndex,int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this,  pWhere, pOrderBY, startRowIndex, maximumRows);
		}
        public AKServicoTarefaCol(string pFrom, string pWhere,string pOrderBY, int startRowIndex, int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaDados _pai = new AKServicoTarefaDados.AKServicoTarefaDados();
            _pai.ObterColecaoPorParametros(this, pFrom, pWhere ,pOrderBY, startRowIndex, maximumRows);
		}
        #endregion Construtores

        #region Obter
        /// <summary>
        /// Uses no state of this list and does not change it. It returns a new list loaded by the
        /// constructor with the same arguments, so results from repeated calls are independent.
        /// </summary>
        public AKServicoTarefaCol ObterColecao(bool pRetornarTodosRegistros)
        {
             return new AKServicoTarefaCol(pRetornarTodosRegistros);
        }
        public AKServicoTarefaCol ObterColecao(bool pRetornarTodosRegistros,string pOrderBy)
        {
            return new AKServicoTarefaCol(pRetornarTodosRegistros,pOrderBy);
        }
        public AKServicoTarefaCol ObterColecao(bool pRetornarTodosRegistros,string pOrderBy,int startRowIndex,int maximumRows)
        {
            return new AKServicoTarefaCol(pRetornarTodosRegistros,pOrderBy,startRowIndex,maximumRows);
        }
        public AKServicoTarefaCol ObterColecao(AKServicoTarefa pAKServicoTarefa,string pOrderBY)
        {
            return new AKServicoTarefaCol(pAKServicoTarefa, pOrderBY);
        }
        public AKServicoTarefaCol ObterColecao(AKServicoTarefa pAKServicoTarefa,string pOrderBY,int startRowIndex,int maximumRows)
        {
            return new AKServicoTarefaCol(pAKServicoTarefa, pOrderBY, startRowIndex,maximumRows);
        }
        public AKServicoTarefaCol ObterColecao(string pWhere,string pOrderBY)
        {
            return new AKServicoTarefaCol(pWhere, pOrderBY);
        }
        public AKServicoTarefaCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaCol(pFrom,pWhere, pOrderBY);
        }
        public AKServicoTarefaCol ObterColecao(string pWhere,string pOrderBY,int startRowIndex,int maximumRows)
        {
            return new AKServicoTarefaCol(pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        public AKServicoTarefaCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaCol(pFrom,pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        /// <summary>
        /// Starts from an empty list and has the data layer add the tasks for the given id. The
        /// result is a new list, and this instance stays as it was.
        /// </summary>
        public AKServicoTarefaCol ObterColecaoPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();
            AKServicoTarefaCol _oCol = new AKServicoTarefaCol();
			_oInt.ObterColecaoPorIdAKServicoTarefaAcao(_oCol,pIdAKServicoTarefaAcao);

            return _oCol;
        }
        /// <summary>
        /// Same pattern as the method above, keyed by pIdAKServicoTarefaStatus instead.
        /// </summary>
        public AKServicoTarefaCol ObterColecaoPorIdAKServicoTarefaStatus(int pIdAKServicoTarefaStatus)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();
            AKServicoTarefaCol _oCol = new AKServicoTarefaCol();
			_oInt.ObterColecaoPorIdAKServicoTarefaStatus(_oCol,pIdAKServicoTarefaStatus);

            return _oCol;

        }

        #endregion Obter

        #region [ ObterColecaoCount ]
        /// <summary>
        /// The count comes from the data layer's parameterless ObterColecaoCount.
        /// </summary>
        public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _oInt.ObterColecaoCount();
        }

        /// <summary>
        /// Counts by the example object alone, through ObterColecaoCountPorParametros.
        /// </summary>
        public int ObterColecaoCount(AKServicoTarefa pAKServicoTarefa, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _oInt.ObterColecaoCountPorParametros(pAKServicoTarefa);
        }

        /// <summary>
        /// Counts by the condition text alone.
        /// </summary>
        public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _oInt.ObterColecaoCountPorParametros(pWhere);
        }
        /// <summary>
        /// Passes pFrom and pWhere to the two-argument count overload.
        /// </summary>
        public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _oInt = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _oInt.ObterColecaoCountPorParametros(pFrom, pWhere);
        }

        #endregion [ ObterColecaoCount ]
        #region [ ObterColecaoIndex ]
        /// <summary>
        /// Forwards all four arguments to obterIndexPorParametros and returns its int; the list
        /// contents are not read.
        /// </summary>
        public int ObterColecaoIndex(string pFrom, string pWhere,string pOrderBy,int pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        #endregion

        #region [ ObterMax ]
        /// <summary>
        /// Returns the data layer's result as an int, as do ObterMin and ObterSum.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterMax(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Passes an empty string as pFrom, so this is the three-argument form with pFrom empty.
        /// </summary>
        public int ObterMax(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterMax(pCampoNome, "", pWhere);
        }
        #endregion

        #region [ ObterMin ]

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterMin(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Same empty pFrom as in the two-argument ObterMax.
        /// </summary>
        public int ObterMin(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterMin(pCampoNome, "", pWhere);
        }
        #endregion

        #region [ ObterSum ]
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterSum(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Same empty pFrom as in the two-argument ObterMax.
        /// </summary>
        public int ObterSum(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaDados _Int = new AKServicoTarefaDados.AKServicoTarefaDados();

            return _Int.ObterSum(pCampoNome, "", pWhere);
        }
        #endregion
    }
}
