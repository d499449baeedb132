/*
 * Declares the data operations for error entries on top of ICRUD<IAKServicoTarefaErro>, with the
 * same shape as the status data class. There are no parent-key lookups or removals here. Readers
 * fill a caller-supplied list and return a Boolean, while counts, the index lookup and the
 * aggregates return an int.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErroDados : ICRUD<IAKServicoTarefaErro>
    {
        /// <summary>
        /// The by-key load fills the passed object; in the status class a false result leaves that
        /// object unchanged.
        /// </summary>
        Boolean ObterPorCodigo(IAKServicoTarefaErro pAKServicoTarefaErro, Int32 pIdAKServicoTarefaErro);
        Boolean ObterColecao<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista
                                                    , Boolean pRetornarTodosRegistros
                                                    , String pOrderBy
                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new();

        /// <summary>
        /// Filters by example using the fields of pAKServicoTarefaErro; in the status class every
        /// field of the example is sent to the procedure.
        /// </summary>
        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista
                                                                    , IAKServicoTarefaErro pAKServicoTarefaErro
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista
                                                                    , String pFrom
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new();

        int ObterColecaoCount();
        int ObterColecaoCountPorParametros(IAKServicoTarefaErro pAKServicoTarefaErro);
        int ObterColecaoCountPorParametros(String pWhere);
        int ObterColecaoCountPorParametros(String pFrom, String pWhere);
        int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo);

        /// <summary>
        /// These take FROM and WHERE text written by the caller; in the status class the aggregates
        /// also fix the table name and convert their result to Int32.
        /// </summary>
        void Remover(string pFrom, string pWhere);
	int ObterMax(string pCampoNome, string pFrom, string pWhere);
	int ObterMin(string pCampoNome, string pFrom, string pWhere);
	int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
