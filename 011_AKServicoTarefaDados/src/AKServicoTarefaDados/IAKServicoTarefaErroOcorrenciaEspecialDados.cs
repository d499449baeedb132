/*
 * Declares the data-access contract for IAKServicoTarefaErroOcorrenciaEspecial records on top of
 * ICRUD, adding a key lookup, paged collection queries, counts and field aggregates. Collection
 * methods fill a List supplied by the caller, and the new() constraint lets an implementation
 * create elements of the caller's own concrete type. Filters come in three forms: an example
 * record, a pWhere string, or a pFrom plus pWhere pair, and each form has a matching
 * ObterColecaoCountPorParametros overload. It also adds lookups and removals keyed by
 * IdAKServicoTarefaAcao or IdAKServicoTarefaErro.
 */
using System;
using System.Collections.Generic;
using AKBancoDeDados;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErroOcorrenciaEspecialDados : ICRUD<IAKServicoTarefaErroOcorrenciaEspecial>
    {
        /// <summary>
        /// The record instance is passed in and only a bool comes back, so any loaded values can
        /// reach the caller only through that instance.
        /// </summary>
        bool ObterPorCodigo(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, Int32 pIdAKServicoTarefaErroOcorrenciaEspecial);
        /// <summary>
        /// startRowIndex and maximumRows bound a window of rows; results come back through the
        /// passed list rather than a return value.
        /// </summary>
        bool ObterColecao<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();

        /// <summary>
        /// Filters by an example record; ObterColecaoCountPorParametros takes the same record type
        /// for the matching total.
        /// </summary>
        bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();

        bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();

        /// <summary>
        /// Widest overload: caller supplies pFrom as well as pWhere, and the same pair is accepted
        /// by the count, index, Remover and aggregate methods.
        /// </summary>
        bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();

        /// <summary>
        /// Unfiltered total, the counterpart of ObterColecao.
        /// </summary>
        Int32 ObterColecaoCount();

        Int32 ObterColecaoCountPorParametros(IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial);

        Int32 ObterColecaoCountPorParametros(string pWhere);

        Int32 ObterColecaoCountPorParametros(string pFrom, string pWhere);

        /// <summary>
        /// Takes the same pFrom, pWhere and pOrderBy as the paged query, plus an Int32 pCodigo.
        /// </summary>
        Int32 obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, Int32 pCodigo);

        /// <summary>
        /// No paging parameters here, unlike the general collection queries.
        /// </summary>
        bool ObterColecaoPorIdAKServicoTarefaAcao<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, Int32 pIdAKServicoTarefaAcao)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();

        /// <summary>
        /// Keyed by the same id as the lookup above.
        /// </summary>
        void RemoverPorIdAKServicoTarefaAcao(Int32 pIdAKServicoTarefaAcao);

        bool ObterColecaoPorIdAKServicoTarefaErro<pAKServicoTarefaErroOcorrenciaEspecialBase>(List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, Int32 pIdAKServicoTarefaErro)
            where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new();
        /// <summary>
        /// Keyed by the same id as ObterColecaoPorIdAKServicoTarefaErro.
        /// </summary>
        void RemoverPorIdAKServicoTarefaErro(Int32 pIdAKServicoTarefaErro);

        /// <summary>
        /// Overloads ICRUD's single-object Remover by arity, so the two never conflict.
        /// </summary>
        void Remover(string pFrom, string pWhere);
        /// <summary>
        /// All three aggregates name a field in pCampoNome and return int.
        /// </summary>
        int ObterMax(string pCampoNome, string pFrom, string pWhere);
        int ObterMin(string pCampoNome, string pFrom, string pWhere);
        int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
