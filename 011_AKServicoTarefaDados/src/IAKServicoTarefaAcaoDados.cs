/*
 * Declares the data operations for actions on top of ICRUD<IAKServicoTarefaAcao>, with the same
 * shape AKServicoTarefaStatusDadosSQL gives statuses. Reader methods fill a caller-supplied list
 * of any IAKServicoTarefaAcao type that has a parameterless constructor, and they return a
 * Boolean. Count, index, max, min and sum methods return an int. Filters come as an example
 * object, as WHERE text, or as FROM and WHERE text.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaAcaoDados : ICRUD<IAKServicoTarefaAcao>
    {
        Boolean ObterPorCodigo(IAKServicoTarefaAcao pAKServicoTarefaAcao, Int32 pIdAKServicoTarefaAcao);
        /// <summary>
        /// In the status class the matching method queries only when pRetornarTodosRegistros is
        /// true, and it appends to the list instead of replacing its contents.
        /// </summary>
        Boolean ObterColecao<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista
                                                    , Boolean pRetornarTodosRegistros
                                                    , String pOrderBy
                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista
                                                                    , IAKServicoTarefaAcao pAKServicoTarefaAcao
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista
                                                                    , String pFrom
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new();

        int ObterColecaoCount();
        int ObterColecaoCountPorParametros(IAKServicoTarefaAcao pAKServicoTarefaAcao);
        int ObterColecaoCountPorParametros(String pWhere);
        int ObterColecaoCountPorParametros(String pFrom, String pWhere);
        int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo);

        /// <summary>
        /// Lookup and removal by the parent system key, which matches IdAKServicoTarefaSistema on
        /// IAKServicoTarefaAcao; the lookup takes a caller list like the other readers.
        /// </summary>
        Boolean ObterColecaoPorIdAKServicoTarefaSistema<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, Int32 pIdAKServicoTarefaSistema) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new();
        void RemoverPorIdAKServicoTarefaSistema(Int32 pIdAKServicoTarefaSistema);

        /// <summary>
        /// The status class sends the matching FROM and WHERE text to its procedure unchanged, so
        /// callers write that text themselves.
        /// </summary>
        void Remover(string pFrom, string pWhere);
	int ObterMax(string pCampoNome, string pFrom, string pWhere);
	int ObterMin(string pCampoNome, string pFrom, string pWhere);
	int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
