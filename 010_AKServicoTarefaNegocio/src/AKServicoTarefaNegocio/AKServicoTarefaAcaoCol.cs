/*
 * Keeps a serializable list of AKServicoTarefaAcao items that fills itself from the
 * AKServicoTarefaDados layer. Each non-default constructor creates a fresh
 * AKServicoTarefaAcaoDados object and hands this list to it to be filled. Rows are chosen by a
 * flag, by a sample AKServicoTarefaAcao, or by from/where/order-by strings, with optional row
 * paging. The ObterColecao instance methods call the matching constructor and return the new list.
 * The count, index and aggregate methods return integers straight from a new data object, and no
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Inheriting List lets callers add, remove and enumerate items directly, and the data layer
    /// fills the list through this same reference.
    /// </summary>
    [Serializable]
    public class AKServicoTarefaAcaoCol : List<AKServicoTarefaAcao>
    {
        /// <summary>
        /// Leaves the list empty and does not touch the data layer.
        /// ObterColecaoPorIdAKServicoTarefaSistema uses it to get a blank list to fill.
        /// </summary>
        public AKServicoTarefaAcaoCol() { }

        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(bool pRetornarTodosRegistros)
        {
            // Loads by the flag alone. A null order-by and zero for both startRowIndex and
            // maximumRows are passed on.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecao<AKServicoTarefaAcao>(this, pRetornarTodosRegistros, null, 0, 0);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(bool pRetornarTodosRegistros, string pOrderBy)
        {
            // Works like the flag-only load but passes the caller's ordering, still with zero for
            // both paging arguments.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecao<AKServicoTarefaAcao>(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            // Passes this list, which is still empty at this point, to the data object, which adds
            // the rows it reads. The loaded data ends up in the list itself, not in a returned
            // value.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecao<AKServicoTarefaAcao>(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(AKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBY)
        {
            // Loads by example: the given AKServicoTarefaAcao goes to ObterColecaoPorParametros,
            // which uses it to pick the rows to add. Both paging arguments are zero.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pAKServicoTarefaAcao, pOrderBY, 0, 0);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(AKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBY, int startRowIndex, int maximumRows)
        {
            // Paged form of the load by example; startRowIndex and maximumRows are forwarded
            // unchanged.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pAKServicoTarefaAcao, pOrderBY, startRowIndex, maximumRows);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(string pWhere, string pOrderBY)
        {
            // The where and order-by strings are forwarded to the data layer as given, with zero
            // for both paging arguments.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pWhere, pOrderBY, 0, 0);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(string pFrom, string pWhere, string pOrderBY)
        {
            // Adds a from string ahead of where and order-by, using the ObterColecaoPorParametros
            // overload that takes all three. Paging is zero.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pFrom, pWhere, pOrderBY, 0, 0);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            // Paged form of the where/order-by load; the row window comes from startRowIndex and
            // maximumRows.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        // Métodos utilizados no objeto de datasource criado pelo wizard
        public AKServicoTarefaAcaoCol(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            // This is the fullest string-based load, with from, where, order-by and the paging
            // window all forwarded.
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorParametros<AKServicoTarefaAcao>(this, pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }
		
		/// <summary>
		/// Returns a new list instead of loading into this one, so the instance it is called on
		/// stays unchanged. For example, calling it on an empty list yields a second, loaded list
		/// while the first stays empty.
		/// </summary>
		public AKServicoTarefaAcaoCol ObterColecao(bool pRetornarTodosRegistros)
        {
            return new AKServicoTarefaAcaoCol(pRetornarTodosRegistros);
        }
        public AKServicoTarefaAcaoCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy)
        {
            return new AKServicoTarefaAcaoCol(pRetornarTodosRegistros, pOrderBy);
        }
        /// <summary>
        /// Each ObterColecao overload maps one-to-one onto the constructor with the same parameter
        /// list.
        /// </summary>
        public AKServicoTarefaAcaoCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaAcaoCol(pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        public AKServicoTarefaAcaoCol ObterColecao(AKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBY)
        {
            return new AKServicoTarefaAcaoCol(pAKServicoTarefaAcao, pOrderBY);
        }
        public AKServicoTarefaAcaoCol ObterColecao(AKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaAcaoCol(pAKServicoTarefaAcao, pOrderBY, startRowIndex, maximumRows);
        }
        public AKServicoTarefaAcaoCol ObterColecao(string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaAcaoCol(pWhere, pOrderBY);
        }
        public AKServicoTarefaAcaoCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
        {
            return new AKServicoTarefaAcaoCol(pFrom, pWhere, pOrderBY);
        }
        public AKServicoTarefaAcaoCol ObterColecao(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaAcaoCol(pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        public AKServicoTarefaAcaoCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            return new AKServicoTarefaAcaoCol(pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Unlike ObterColecao, this builds an empty list with the default constructor and then
        /// asks the data object to fill it by the given id. It returns that separate list, not this
        /// instance.
        /// </summary>
        public AKServicoTarefaAcaoCol ObterColecaoPorIdAKServicoTarefaSistema(int pIdAKServicoTarefaSistema)
		{
			AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            AKServicoTarefaAcaoCol AKServicoTarefaAcaoCol = new AKServicoTarefaAcaoCol();
			bool retorno = AKServicoTarefaAcaoDados.ObterColecaoPorIdAKServicoTarefaSistema<AKServicoTarefaAcao>(AKServicoTarefaAcaoCol, pIdAKServicoTarefaSistema);
			return AKServicoTarefaAcaoCol;
		}
		
		/// <summary>
		/// Returns the data object's ObterColecaoCount result. The parameter list matches the paged
		/// flag-based ObterColecao overload.
		/// </summary>
		public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterColecaoCount();
        }
        
        /// <summary>
        /// Gives the count for the load by example, taken from ObterColecaoCountPorParametros with
        /// the sample item.
        /// </summary>
        public int ObterColecaoCount(AKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pAKServicoTarefaAcao);
        }
        
        /// <summary>
        /// Gives the count for the where-based load, taken from ObterColecaoCountPorParametros with
        /// pWhere.
        /// </summary>
        public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pWhere);
        }

        /// <summary>
        /// Gives the count for the from/where load, taken from the two-string
        /// ObterColecaoCountPorParametros overload.
        /// </summary>
        public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }

        /// <summary>
        /// Asks the data object for an int tied to pCodigo within the rows chosen by pFrom, pWhere
        /// and pOrderBy. How that number is worked out is left to obterIndexPorParametros.
        /// </summary>
        public int ObterColecaoIndex(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        
        /// <summary>
        /// Passes the column name, from and where strings to the data object's ObterMax and returns
        /// its int result unchanged.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterMax(pCampoNome, pFrom, pWhere);
        }
        
        /// <summary>
        /// In this two-argument form, an empty string takes the place of pFrom when calling the
        /// three-argument data method.
        /// </summary>
        public int ObterMax(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterMax(pCampoNome, "", pWhere);
        }

        /// <summary>
        /// Passes the column name, from and where strings to the data object's ObterMin and returns
        /// its int result.
        /// </summary>
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterMin(pCampoNome, pFrom, pWhere);
        }
        
        /// <summary>
        /// In this two-argument form, an empty string is passed in place of pFrom, as in the
        /// matching ObterMax overload.
        /// </summary>
        public int ObterMin(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterMin(pCampoNome, "", pWhere);
        }

        /// <summary>
        /// Passes the column name, from and where strings to the data object's ObterSum. The result
        /// is returned as an int.
        /// </summary>
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterSum(pCampoNome, pFrom, pWhere);
        }
        
        /// <summary>
        /// In this two-argument form, an empty string stands in for pFrom, following the same
        /// pattern as the ObterMax and ObterMin overloads.
        /// </summary>
        public int ObterSum(string pCampoNome, string pWhere)
        {
            AKServicoTarefaDados.AKServicoTarefaAcaoDados AKServicoTarefaAcaoDados = new AKServicoTarefaDados.AKServicoTarefaAcaoDados();
            return AKServicoTarefaAcaoDados.ObterSum(pCampoNome, "", pWhere);
        }
    }
}
