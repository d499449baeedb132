/*
 * Loads error records into a generic list of AKServicoTarefaErro through AKServicoTarefaErroDados,
 * and forwards count, index and aggregate queries to that class. Each constructor creates its own
 * data object and passes the list as the target to fill. A constructor can load all rows, or
 * filter by an example object, by condition text, or by condition with pFrom, with optional
 * paging. The ObterColecao methods ignore the current contents and return a new list from the
 * matching constructor; AKServicoTarefaErro's query methods build their results through these
 * constructors too. Methods that return int leave the list unchanged.
 */
using System;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Serializable, like its element type, so the whole list can go through binary serialization.
    /// </summary>
    [Serializable()]
	public class AKServicoTarefaErroCol : System.Collections.Generic.List<AKServicoTarefaErro>
	{
		/// <summary>
		/// Empty list with no data call. AKServicoTarefaErro.Salvar can walk a list built this way
		/// and filled by hand.
		/// </summary>
		public AKServicoTarefaErroCol()
		{
		}

        #region Construtores
        /// <summary>
        /// Passes null for the ordering and 0 for startRowIndex and maximumRows, the values every
        /// shorter form here uses.
        /// </summary>
        public AKServicoTarefaErroCol(bool pRetornarTodosRegistros)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, null, 0, 0);
        }
        public AKServicoTarefaErroCol(bool pRetornarTodosRegistros,string pOrderBy)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }
        /// <summary>
        /// startRowIndex and maximumRows pass through to the data layer unchanged.
        /// </summary>
        public AKServicoTarefaErroCol(bool pRetornarTodosRegistros,string pOrderBy,int startRowIndex,int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecao(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        /// <summary>
        /// The example object is handed to ObterColecaoPorParametros as the filter.
        /// </summary>
        public AKServicoTarefaErroCol(AKServicoTarefaErro pAKServicoTarefaErro,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this, pAKServicoTarefaErro, pOrderBY, 0, 0);
		}
        public AKServicoTarefaErroCol(AKServicoTarefaErro pAKServicoTarefaErro,string pOrderBY,int startRowIndex,int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this, pAKServicoTarefaErro, pOrderBY, startRowIndex, maximumRows);
		}
        /// <summary>
        /// The condition text goes on as given; this class neither checks nor changes it.
        /// </summary>
        public AKServicoTarefaErroCol(string pWhere,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this,  pWhere, pOrderBY, 0, 0);
		}
        /// <summary>
        /// Adds pFrom ahead of pWhere, which selects the data layer's overload taking both, with
        /// zero paging.
        /// </summary>
        public AKServicoTarefaErroCol(string pFrom,string pWhere,string pOrderBY)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this, pFrom, pWhere, pOrderBY, 0, 0);
		}
        public AKServicoTarefaErroCol(string pWhere,string pOrderBY,int startRowIndex,int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this,  pWhere, pOrderBY, startRowIndex, maximumRows);
		}
        public AKServicoTarefaErroCol(string pFrom, string pWhere,string pOrderBY, int startRowIndex, int maximumRows)
		{
            AKServicoTarefaDados.AKServicoTarefaErroDados _pai = new AKServicoTarefaDados.AKServicoTarefaErroDados();
            _pai.ObterColecaoPorParametros(this, pFrom, pWhere ,pOrderBY, startRowIndex, maximumRows);
		}
        #endregion Construtores

        #region Obter
        /// <summary>
        /// Returns a new list and leaves this one as it was, so results from repeated calls are
        /// independent.
        /// </summary>
        public AKServicoTarefaErroCol ObterColecao(bool pRetornarTodosRegistros)
        {
             return new  AKServicoTarefaErroCol(pRetornarTodosRegistros);
        }
        public AKServicoTarefaErroCol ObterColecao(bool pRetornarTodosRegistros,string pOrderBy)
        {
            return new AKServicoTarefaErroCol(pRetornarTodosRegistros,pOrderBy);
        }
        public AKServicoTarefaErroCol ObterColecao(bool pRetornarTodosRegistros,string pOrderBy,int startRowIndex,int maximumRows)
        {
            return new AKServicoTarefaErroCol(pRetornarTodosRegistros,pOrderBy,startRowIndex,maximumRows);
        }
        public AKServicoTarefaErroCol ObterColecao(AKServicoTarefaErro pAKServicoTarefaErro,string pOrderBY)
        {
            return new AKServicoTarefaErroCol( pAKServicoTarefaErro, pOrderBY);
        }
        public AKServicoTarefaErroCol ObterColecao(AKServicoTarefaErro pAKServicoTarefaErro, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroCol(pAKServicoTarefaErro, pOrderBY, startRowIndex,maximumRows);
        }
        public AKServicoTarefaErroCol ObterColecao(string pWhere,string pOrderBY)
        {
            return new AKServicoTarefaErroCol( pWhere, pOrderBY);
        }
        public AKServicoTarefaErroCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaErroCol(pFrom,pWhere, pOrderBY);
        }
        public AKServicoTarefaErroCol ObterColecao(string pWhere,string pOrderBY,int startRowIndex,int maximumRows)
        {
            return new AKServicoTarefaErroCol( pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        public AKServicoTarefaErroCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaErroCol(pFrom,pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        
        #endregion Obter

        #region [ ObterColecaoCount ]
        /// <summary>
        /// The count comes from the data layer's parameterless ObterColecaoCount.
        /// </summary>
        public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
          AKServicoTarefaDados.AKServicoTarefaErroDados _oInt = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _oInt.ObterColecaoCount();
        }

        /// <summary>
        /// Counts by the example object alone, through ObterColecaoCountPorParametros.
        /// </summary>
        public int ObterColecaoCount(AKServicoTarefaErro pAKServicoTarefaErro, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _oInt = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _oInt.ObterColecaoCountPorParametros(pAKServicoTarefaErro);
        }

        /// <summary>
        /// Counts by the condition text alone.
        /// </summary>
        public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _oInt = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _oInt.ObterColecaoCountPorParametros(pWhere);
        }
        /// <summary>
        /// Passes pFrom and pWhere to the two-argument count overload.
        /// </summary>
        public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _oInt = new AKServicoTarefaDados.AKServicoTarefaErroDados();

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
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        #endregion

        #region [ ObterMax ]
        /// <summary>
        /// Returns the data layer's result as an int, as do ObterMin and ObterSum.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterMax(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Passes an empty string as pFrom, so this is the three-argument form with pFrom empty.
        /// </summary>
        public int ObterMax(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterMax(pCampoNome, "", pWhere);
        }
        #endregion

        #region [ ObterMin ]

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterMin(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Same empty pFrom as in the two-argument ObterMax.
        /// </summary>
        public int ObterMin(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterMin(pCampoNome, "", pWhere);
        }
        #endregion

        #region [ ObterSum ]
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterSum(pCampoNome, pFrom, pWhere);
        }

        /// <summary>
        /// Same empty pFrom as in the two-argument ObterMax.
        /// </summary>
        public int ObterSum(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaErroDados _Int = new AKServicoTarefaDados.AKServicoTarefaErroDados();

            return _Int.ObterSum(pCampoNome, "", pWhere);
        }
        #endregion
    }
}
