/*
 * Data-access contract for IAKServicoTarefaSistema records: ICRUD operations plus key lookup,
 * paged collections written into a caller-supplied list, filtered counts and aggregates by field
 * name. It has no lookups or removals by a related id.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using AKBancoDeDados;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaSistemaDados : ICRUD<IAKServicoTarefaSistema>
    {
        bool ObterPorCodigo(IAKServicoTarefaSistema pAKServicoTarefaSistema, Int32 pIdAKServicoTarefaSistema);

        /// <summary>
        /// The new() constraint lets an implementation build list elements of the caller's concrete
        /// type.
        /// </summary>
        bool ObterColecao<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, IAKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new();

        Int32 ObterColecaoCount();

        /// <summary>
        /// Each filter overload pairs with a count overload that takes the same filter.
        /// </summary>
        Int32 ObterColecaoCountPorParametros(IAKServicoTarefaSistema pAKServicoTarefaSistema);

        Int32 ObterColecaoCountPorParametros(string pWhere);

        Int32 ObterColecaoCountPorParametros(string pFrom, string pWhere);

        /// <summary>
        /// Takes the paged query's pFrom, pWhere and pOrderBy plus an Int32 pCodigo.
        /// </summary>
        Int32 obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, Int32 pCodigo);

        /// <summary>
        /// Differs from ICRUD's Remover by parameter count, so both coexist.
        /// </summary>
        void Remover(string pFrom, string pWhere);
        int ObterMax(string pCampoNome, string pFrom, string pWhere);
        int ObterMin(string pCampoNome, string pFrom, string pWhere);
        int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
