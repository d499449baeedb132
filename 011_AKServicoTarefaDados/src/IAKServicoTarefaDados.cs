/*
 * Declares the data operations for tasks on top of ICRUD<IAKServicoTarefa>, with the same reader,
 * count, index and aggregate shape as the status data class. Readers fill a caller-supplied list
 * of any IAKServicoTarefa type that has a parameterless constructor, and they return a Boolean.
 * Filters come as an example object, as WHERE text, or as FROM and WHERE text. StatusAlterar and
 * the lookups and removals by action key and by status key exist only here.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaDados : ICRUD<IAKServicoTarefa>
    {
        /// <summary>
        /// Takes a whole task object; the interface does not fix which of its fields get written.
        /// </summary>
        void StatusAlterar(IAKServicoTarefa pAKServicoTarefa);

        Boolean ObterPorCodigo(IAKServicoTarefa pAKServicoTarefa, Int32 pIdAKServicoTarefa);
        /// <summary>
        /// In the status class the matching method queries only when pRetornarTodosRegistros is
        /// true and appends to the list instead of replacing it.
        /// </summary>
        Boolean ObterColecao<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista
                                                    , Boolean pRetornarTodosRegistros
                                                    , String pOrderBy
                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaBase : IAKServicoTarefa, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista
                                                                    , IAKServicoTarefa pAKServicoTarefa
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaBase : IAKServicoTarefa, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaBase : IAKServicoTarefa, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista
                                                                    , String pFrom
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaBase : IAKServicoTarefa, new();

        int ObterColecaoCount();
        int ObterColecaoCountPorParametros(IAKServicoTarefa pAKServicoTarefa);
        int ObterColecaoCountPorParametros(String pWhere);
        int ObterColecaoCountPorParametros(String pFrom, String pWhere);
        int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo);

        /// <summary>
        /// Lookups and removals keyed by the action and the status a task points to, matching
        /// IdAKServicoTarefaAcao and IdAKServicoTarefaStatus on IAKServicoTarefa.
        /// </summary>
        Boolean ObterColecaoPorIdAKServicoTarefaAcao<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, Int32 pIdAKServicoTarefaAcao) where pAKServicoTarefaBase : IAKServicoTarefa, new();
        void RemoverPorIdAKServicoTarefaAcao(Int32 pIdAKServicoTarefaAcao);
        Boolean ObterColecaoPorIdAKServicoTarefaStatus<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, Int32 pIdAKServicoTarefaStatus) where pAKServicoTarefaBase : IAKServicoTarefa, new();
        void RemoverPorIdAKServicoTarefaStatus(Int32 pIdAKServicoTarefaStatus);

        /// <summary>
        /// The FROM and WHERE text is written by the caller, as in the status class, which sends it
        /// on unchanged.
        /// </summary>
        void Remover(string pFrom, string pWhere);
	int ObterMax(string pCampoNome, string pFrom, string pWhere);
	int ObterMin(string pCampoNome, string pFrom, string pWhere);
	int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
