/*
 * Picks the data access implementation for task errors once, in the constructor, from the database
 * type in the configuration returned by bancoDeDadosConfiguracao.obterInstancia. After that it
 * forwards every IAKServicoTarefaErroDados call to that implementation unchanged. Only SQLServer
 * is handled, mapped to AKServicoTarefaErroDadosSQL. Any other type makes the constructor throw,
 * so no instance ever exists without a target.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace AKServicoTarefaDados
{
    public class AKServicoTarefaErroDados : IAKServicoTarefaErroDados
    {
        /// <summary>
        /// Target of every forwarded call. It is assigned only in the constructor and never
        /// replaced.
        /// </summary>
        IAKServicoTarefaErroDados AKServicoTarefaErroDados1;
        /// <summary>
        /// Construction fails with a plain Exception for any database type other than SQLServer,
        /// before any call can be forwarded.
        /// </summary>
        public AKServicoTarefaErroDados()
        {
            AKBancoDeDados.bancoDeDadosConfiguracao objBancoDeDadosConfiguracao = AKBancoDeDados.bancoDeDadosConfiguracao.obterInstancia();

            switch (objBancoDeDadosConfiguracao.bancoDeDadosTipo)
            {
                case AKBancoDeDados.bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:
                    AKServicoTarefaErroDados1 = new AKServicoTarefaErroDadosSQL();
                    break;
                default:
                    throw new Exception("Tipo de banco de dados inválido.");
            }
        }

        /// <summary>
        /// This method and all those below pass their arguments and results through unchanged.
        /// Return values, paging and errors are therefore those of the selected implementation.
        /// </summary>
        public void Adicionar(IAKServicoTarefaErro pAKServicoTarefaErro)
        {
            AKServicoTarefaErroDados1.Adicionar(pAKServicoTarefaErro);
        }
        public void Atualizar(IAKServicoTarefaErro pAKServicoTarefaErro)
        {
            AKServicoTarefaErroDados1.Atualizar(pAKServicoTarefaErro);
        }
        public void Remover(IAKServicoTarefaErro pAKServicoTarefaErro)
        {
            AKServicoTarefaErroDados1.Remover(pAKServicoTarefaErro);
        }
        public void Remover(string pFrom, string pWhere)
        {
            AKServicoTarefaErroDados1.Remover(pFrom, pWhere);
        }
        public bool ObterPorCodigo(IAKServicoTarefaErro pAKServicoTarefaErro, int pCodigo)
        {
            return AKServicoTarefaErroDados1.ObterPorCodigo(pAKServicoTarefaErro, pCodigo);
        }
        /// <summary>
        /// The type parameter and its constraints are repeated so the call can be forwarded with
        /// the same type argument the caller used.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
        {
            return AKServicoTarefaErroDados1.ObterColecao<pAKServicoTarefaErroBase>(pAKServicoTarefaErroLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, IAKServicoTarefaErro pAKServicoTarefaErro, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
        {
            return AKServicoTarefaErroDados1.ObterColecaoPorParametros<pAKServicoTarefaErroBase>(pAKServicoTarefaErroLista, pAKServicoTarefaErro, pOrderBy, startRowIndex, maximumRows);
        }
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
        {
            return AKServicoTarefaErroDados1.ObterColecaoPorParametros<pAKServicoTarefaErroBase>(pAKServicoTarefaErroLista, pWhere, pOrderBy, startRowIndex, maximumRows);
        }
        public bool ObterColecaoPorParametros<pAKServicoTarefaErroBase>(List<pAKServicoTarefaErroBase> pAKServicoTarefaErroLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroBase : IAKServicoTarefaErro, new()
        {
            return AKServicoTarefaErroDados1.ObterColecaoPorParametros<pAKServicoTarefaErroBase>(pAKServicoTarefaErroLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
        }
        public int ObterColecaoCount()
        {
            return AKServicoTarefaErroDados1.ObterColecaoCount();
        }
        public int ObterColecaoCountPorParametros(IAKServicoTarefaErro pAKServicoTarefaErro)
        {
            return AKServicoTarefaErroDados1.ObterColecaoCountPorParametros(pAKServicoTarefaErro);
        }
        public int ObterColecaoCountPorParametros(string pWhere)
        {
            return AKServicoTarefaErroDados1.ObterColecaoCountPorParametros(pWhere);
        }
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            return AKServicoTarefaErroDados1.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            return AKServicoTarefaErroDados1.ObterColecaoCountPorParametros(pFrom, pWhere);
        }
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            return AKServicoTarefaErroDados1.ObterMax(pCampoNome, pFrom, pWhere);
        }
        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            return AKServicoTarefaErroDados1.ObterMin(pCampoNome, pFrom, pWhere);
        }
        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            return AKServicoTarefaErroDados1.ObterSum(pCampoNome, pFrom, pWhere);
        }
    }
}
