/*
 * Loads and queries AKServicoTarefaSistema records by handing each operation to a new
 * AKServicoTarefaSistemaDados object, while the class itself is the list that holds the loaded
 * records. Each constructor with arguments passes `this` to one of the data object's ObterColecao
 * or ObterColecaoPorParametros overloads, so the instance is filled during construction. The
 * ObterColecao methods wrap those constructors and return a new collection instead of filling the
 * current one. The count, index, max, min and sum methods return one integer from the data object
 * and leave the list untouched. The class declares no fields, so it keeps no state between calls
 * other than the list contents.
 */
using System;
using System.Collections.Generic;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
    /// <summary>
    /// Extends List, so callers get the normal list operations on the loaded records alongside the
    /// query helpers below.
    /// </summary>
    [Serializable()]
    public class AKServicoTarefaSistemaCol : List<AKServicoTarefaSistema>
    {
        /// <summary>
        /// Creates an empty list without any data access, for callers that add items themselves or
        /// only need the query methods.
        /// </summary>
        public AKServicoTarefaSistemaCol() { }
        /// <summary>
        /// Passes a null order-by and 0 for both startRowIndex and maximumRows, the same zeros that
        /// every constructor without paging arguments sends, while pRetornarTodosRegistros goes
        /// through unchanged.
        /// </summary>
        public AKServicoTarefaSistemaCol(bool pRetornarTodosRegistros)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecao<AKServicoTarefaSistema>(this, pRetornarTodosRegistros, null, 0, 0);
        }
        public AKServicoTarefaSistemaCol(bool pRetornarTodosRegistros, string pOrderBy)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecao<AKServicoTarefaSistema>(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
        }
        /// <summary>
        /// This is the only boolean overload that forwards paging, passing startRowIndex and
        /// maximumRows to the data call as given.
        /// </summary>
        public AKServicoTarefaSistemaCol(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecao<AKServicoTarefaSistema>(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        /// <summary>
        /// The record pAKServicoTarefaSistema is passed as the filter argument of
        /// ObterColecaoPorParametros, with no paging.
        /// </summary>
        public AKServicoTarefaSistemaCol(AKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBY)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pAKServicoTarefaSistema, pOrderBY, 0, 0);
        }
        public AKServicoTarefaSistemaCol(AKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pAKServicoTarefaSistema, pOrderBY, startRowIndex, maximumRows);
        }
        /// <summary>
        /// pWhere, and pFrom in the overloads that take it, are strings forwarded to the data
        /// object exactly as received.
        /// </summary>
        public AKServicoTarefaSistemaCol(string pWhere, string pOrderBY)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pWhere, pOrderBY, 0, 0);
        }
        public AKServicoTarefaSistemaCol(string pFrom, string pWhere, string pOrderBY)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pFrom, pWhere, pOrderBY, 0, 0);
        }
        public AKServicoTarefaSistemaCol(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pWhere, pOrderBY, startRowIndex, maximumRows);
        }
        public AKServicoTarefaSistemaCol(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            dados.ObterColecaoPorParametros<AKServicoTarefaSistema>(this, pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
        }

        /// <summary>
        /// Each ObterColecao overload ignores the current instance and returns a newly loaded
        /// collection from the matching constructor. Calling it on a list made with the
        /// parameterless constructor is therefore enough to get results.
        /// </summary>
        public AKServicoTarefaSistemaCol ObterColecao(bool pRetornarTodosRegistros)
        { return new AKServicoTarefaSistemaCol(pRetornarTodosRegistros); }
        public AKServicoTarefaSistemaCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy)
        { return new AKServicoTarefaSistemaCol(pRetornarTodosRegistros, pOrderBy); }
        public AKServicoTarefaSistemaCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        { return new AKServicoTarefaSistemaCol(pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows); }
        public AKServicoTarefaSistemaCol ObterColecao(AKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBY)
        { return new AKServicoTarefaSistemaCol(pAKServicoTarefaSistema, pOrderBY); }
        public AKServicoTarefaSistemaCol ObterColecao(AKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBY, int startRowIndex, int maximumRows)
        { return new AKServicoTarefaSistemaCol(pAKServicoTarefaSistema, pOrderBY, startRowIndex, maximumRows); }
        public AKServicoTarefaSistemaCol ObterColecao(string pWhere, string pOrderBY)
        { return new AKServicoTarefaSistemaCol(pWhere, pOrderBY); }
        public AKServicoTarefaSistemaCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
        { return new AKServicoTarefaSistemaCol(pFrom, pWhere, pOrderBY); }
        public AKServicoTarefaSistemaCol ObterColecao(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        { return new AKServicoTarefaSistemaCol(pWhere, pOrderBY, startRowIndex, maximumRows); }
        public AKServicoTarefaSistemaCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        { return new AKServicoTarefaSistemaCol(pFrom, pWhere, pOrderBY, startRowIndex, maximumRows); }
        /// <summary>
        /// Neither pRetornarTodosRegistros nor the order and paging arguments are passed on. The
        /// count comes from the parameterless ObterColecaoCount, so it is the same whatever values
        /// are given here.
        /// </summary>
        public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterColecaoCount();
        }
        /// <summary>
        /// Only the example record is forwarded, so the count depends on the filter alone and not
        /// on ordering or the requested page.
        /// </summary>
        public int ObterColecaoCount(AKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterColecaoCountPorParametros(pAKServicoTarefaSistema);            
        }
        /// <summary>
        /// Only pWhere reaches the data call, and the order and paging arguments have no effect on
        /// the result.
        /// </summary>
        public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterColecaoCountPorParametros(pWhere);            
        }
        /// <summary>
        /// Only pFrom and pWhere reach ObterColecaoCountPorParametros, so the order and paging
        /// arguments have no effect on the count.
        /// </summary>
        public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }
        /// <summary>
        /// Forwards all four arguments, including pCodigo, to obterIndexPorParametros and returns
        /// its integer unchanged.
        /// </summary>
        public int ObterColecaoIndex(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        /// <summary>
        /// The aggregate helpers take the column name in pCampoNome and return the data object's
        /// integer result directly, without loading any rows into this list.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterMax(pCampoNome, pFrom, pWhere);
        }
        /// <summary>
        /// This two-argument form passes an empty string as pFrom to the three-argument data call.
        /// The ObterMin and ObterSum two-argument forms do the same.
        /// </summary>
        public int ObterMax(string pCampoNome, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterMax(pCampoNome, "" , pWhere);
        }
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterMin(pCampoNome, pFrom, pWhere);
        }
        public int ObterMin(string pCampoNome, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterMin(pCampoNome, "", pWhere);
        }
        /// <summary>
        /// Sums are returned as int, the same type as the data object's ObterSum result, so no
        /// conversion happens in this method.
        /// </summary>
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterSum(pCampoNome, pFrom, pWhere);
        }
        public int ObterSum(string pCampoNome, string pWhere)
        {
            AKServicoTarefaSistemaDados dados = new AKServicoTarefaSistemaDados();
            return dados.ObterSum(pCampoNome, "", pWhere);
        }
    }
}
