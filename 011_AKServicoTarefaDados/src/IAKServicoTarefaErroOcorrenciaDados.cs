/*
 * Declares the data operations for error occurrences on top of
 * ICRUD<IAKServicoTarefaErroOcorrencia>, with the same reader, count, index and aggregate shape as
 * the status data class. Readers fill a caller-supplied list of any IAKServicoTarefaErroOcorrencia
 * type that has a parameterless constructor, and they return a Boolean. The members specific to
 * this interface are three lookup-and-removal pairs, one for each key an occurrence holds: task,
 * company and error entry.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public interface IAKServicoTarefaErroOcorrenciaDados : ICRUD<IAKServicoTarefaErroOcorrencia>
    {
        /// <summary>
        /// Loads one occurrence by key into the passed object; in the status class a false result
        /// leaves the object unchanged, so callers check it first.
        /// </summary>
        Boolean ObterPorCodigo(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, Int32 pIdAKServicoTarefaErroOcorrencia);
        /// <summary>
        /// In the status class the matching method queries only when pRetornarTodosRegistros is
        /// true and appends to the list instead of replacing it.
        /// </summary>
        Boolean ObterColecao<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista
                                                    , Boolean pRetornarTodosRegistros
                                                    , String pOrderBy
                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();

        /// <summary>
        /// Filters by example using the fields of pAKServicoTarefaErroOcorrencia; the status class
        /// sends every field of the example.
        /// </summary>
        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista
                                                                    , IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();

        Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista
                                                                    , String pFrom
                                                                    , String pWhere
                                                                    , String pOrderBy
                                                                    , int startRowIndex, int maximumRows)
            where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();

        int ObterColecaoCount();
        int ObterColecaoCountPorParametros(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia);
        int ObterColecaoCountPorParametros(String pWhere);
        int ObterColecaoCountPorParametros(String pFrom, String pWhere);
        int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo);

        /// <summary>
        /// Lookup and removal keyed by IdAKServicoTarefa, the task the occurrence belongs to.
        /// </summary>
        Boolean ObterColecaoPorIdAKServicoTarefa<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, Int32 pIdAKServicoTarefa) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();
        void RemoverPorIdAKServicoTarefa(Int32 pIdAKServicoTarefa);
        /// <summary>
        /// The company key is a String, unlike the Int32 keys of the other pairs, which matches
        /// IdCOMEmpresa on IAKServicoTarefaErroOcorrencia.
        /// </summary>
        Boolean ObterColecaoPorIdCOMEmpresa<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, String pIdCOMEmpresa) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();
        void RemoverPorIdCOMEmpresa(String pIdCOMEmpresa);
        /// <summary>
        /// Lookup and removal keyed by IdAKServicoTarefaErro, the error entry that was recorded.
        /// </summary>
        Boolean ObterColecaoPorIdAKServicoTarefaErro<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, Int32 pIdAKServicoTarefaErro) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new();
        void RemoverPorIdAKServicoTarefaErro(Int32 pIdAKServicoTarefaErro);

        /// <summary>
        /// The FROM and WHERE text is written by the caller; in the status class the aggregates fix
        /// the table name and convert their result to Int32, so a total above the Int32 range
        /// throws there.
        /// </summary>
        void Remover(string pFrom, string pWhere);
	int ObterMax(string pCampoNome, string pFrom, string pWhere);
	int ObterMin(string pCampoNome, string pFrom, string pWhere);
	int ObterSum(string pCampoNome, string pFrom, string pWhere);
    }
}
