/*
 * Gives callers one entry point for storing and querying task action records, choosing a back-end
 * implementation once at construction and then forwarding every call to it unchanged. The
 * constructor reads the database type from the configuration object returned by
 * AKBancoDeDados.bancoDeDadosConfiguracao.obterInstancia and keeps the matching implementation in
 * a private field. After that, each public method passes its arguments straight through and
 * returns whatever the implementation returns, adding no checks or conversions of its own. Only
 * the SQL Server type is recognised; with any other configured type, construction throws.
 */
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public class AKServicoTarefaAcaoDados : ICRUD<IAKServicoTarefaAcao>, IAKServicoTarefaAcaoDados
    {
        /// <summary>
        /// Implementation chosen in the constructor; it is assigned once and never replaced, so
        /// every call on one instance reaches the same back end.
        /// </summary>
        private IAKServicoTarefaAcaoDados mAKServicoTarefaAcaoDados;

        public AKServicoTarefaAcaoDados()
        {
            // The database type is read at construction time, so changing the configuration later
            // does not affect instances that already exist.
            AKBancoDeDados.bancoDeDadosConfiguracao vBancoDeDadosConfiguracao = AKBancoDeDados.bancoDeDadosConfiguracao.obterInstancia();

            switch (vBancoDeDadosConfiguracao.bancoDeDadosTipo)
            {
                case AKBancoDeDados.bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:
                    // The SQL Server type maps to the stored-procedure implementation, which keeps
                    // no state, so holding one per instance is enough.
                    mAKServicoTarefaAcaoDados = new AKServicoTarefaAcaoDadosSQL();
                    break;
                // Any type other than SQLServer throws a plain System.Exception, so callers must
                // catch that general type to handle a bad configuration.
                default:
                    throw new System.Exception("Tipo de banco de dados inválido.");                    
            }
        }

        /// <summary>
        /// With the SQL back end, the object passed in receives the generated key and has its
        /// changed flag cleared after the insert.
        /// </summary>
        public void Adicionar(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            mAKServicoTarefaAcaoDados.Adicionar(pAKServicoTarefaAcao);
        }

        public void Atualizar(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            mAKServicoTarefaAcaoDados.Atualizar(pAKServicoTarefaAcao);
        }

        public void Remover(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            mAKServicoTarefaAcaoDados.Remover(pAKServicoTarefaAcao);
        }

        /// <summary>
        /// Deletes by caller-supplied from and where text instead of by key; the strings are handed
        /// on exactly as given.
        /// </summary>
        public void Remover(string pFrom, string pWhere)
        {
            mAKServicoTarefaAcaoDados.Remover(pFrom, pWhere);
        }

        public void RemoverPorIdAKServicoTarefaSistema(int pIdAKServicoTarefaSistema)
        {
            mAKServicoTarefaAcaoDados.RemoverPorIdAKServicoTarefaSistema(pIdAKServicoTarefaSistema);
        }

        /// <summary>
        /// True means a row was found and copied into the passed object; false leaves that object
        /// as it was.
        /// </summary>
        public bool ObterPorCodigo(IAKServicoTarefaAcao pAKServicoTarefaAcao, int pCodigo)
        {
            return mAKServicoTarefaAcaoDados.ObterPorCodigo(pAKServicoTarefaAcao, pCodigo);
        }

        /// <summary>
        /// The caller owns the list; rows are appended to it rather than replacing its contents,
        /// and the result reports whether this call added any.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            return mAKServicoTarefaAcaoDados.ObterColecao<pAKServicoTarefaAcaoBase>(pAKServicoTarefaAcaoLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorIdAKServicoTarefaSistema<pIdAKServicoTarefaSistemaBase>(List<pIdAKServicoTarefaSistemaBase> pIdAKServicoTarefaSistemaLista, int pIdAKServicoTarefaSistema) where pIdAKServicoTarefaSistemaBase : IAKServicoTarefaAcao, new()
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoPorIdAKServicoTarefaSistema<pIdAKServicoTarefaSistemaBase>(pIdAKServicoTarefaSistemaLista, pIdAKServicoTarefaSistema);
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, IAKServicoTarefaAcao pAKServicoTarefaAcao, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(pAKServicoTarefaAcaoLista, pAKServicoTarefaAcao, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(pAKServicoTarefaAcaoLista, pWhere, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(List<pAKServicoTarefaAcaoBase> pAKServicoTarefaAcaoLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaAcaoBase : IAKServicoTarefaAcao, new()
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoPorParametros<pAKServicoTarefaAcaoBase>(pAKServicoTarefaAcaoLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
        }

        public int ObterColecaoCount()
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoCount();
        }

        public int ObterColecaoCountPorParametros(IAKServicoTarefaAcao pAKServicoTarefaAcao)
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pAKServicoTarefaAcao);
        }

        public int ObterColecaoCountPorParametros(string pWhere)
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pWhere);
        }

        /// <summary>
        /// Returns the integer the back end computes for record pCodigo under the given from, where
        /// and order texts, without interpreting it.
        /// </summary>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            return mAKServicoTarefaAcaoDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }

        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            return mAKServicoTarefaAcaoDados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }

        /// <summary>
        /// Max, min and sum all return int, so the back end's scalar result has to be convertible
        /// to Int32.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaAcaoDados.ObterMax(pCampoNome, pFrom, pWhere);
        }

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaAcaoDados.ObterMin(pCampoNome, pFrom, pWhere);
        }

        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaAcaoDados.ObterSum(pCampoNome, pFrom, pWhere);
        }
    }
}
