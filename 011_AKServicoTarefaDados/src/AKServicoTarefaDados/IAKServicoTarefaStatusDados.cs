/*
 * Data-access contract for IAKServicoTarefaStatus records, built on ICRUD and adding a key lookup,
 * paged queries into a list the caller owns, counts per filter form and pCampoNome aggregates.
 * Filters are an example record, pWhere, or pFrom with pWhere.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using AKBancoDeDados;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaStatusDados : ICRUD<IAKServicoTarefaStatus>
    {
        /// <summary>
        /// Returns only a bool, so loaded values can reach the caller only through the passed
        /// instance.
        /// </summary>
        bool ObterPorCodigo(IAKServicoTarefaStatus pAKServicoTarefaStatus, Int32 pIdAKServicoTarefaStatus);

        /// <summary>
        /// startRowIndex and maximumRows set the page window.
        /// </summary>
        bool ObterColecao<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, IAKServicoTarefaStatus pAKServicoTarefaStatus, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new();

        Int32 ObterColecaoCount();

        Int32 ObterColecaoCountPorParametros(IAKServicoTarefaStatus pAKServicoTarefaStatus);

        Int32 ObterColecaoCountPorParametros(string pWhere);

        Int32 ObterColecaoCountPorParametros(string pFrom, string pWhere);

        /// <summary>
        /// Shares pFrom, pWhere and pOrderBy with the paged query and adds pCodigo.
        /// </summary>
        Int32 obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, Int32 pCodigo);

        void Remover(string pFrom, string pWhere);
        /// <summary>
        /// ObterMax, ObterMin and ObterSum all return int for the field named in pCampoNome.
        /// </summary>
        int ObterMax(string pCampoNome, string pFrom, string pWhere);
        int ObterMin(string pCampoNome, string pFrom, string pWhere);
        int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
