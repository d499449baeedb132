/*
 * Picks a concrete data-access implementation for IAKServicoTarefaSistema once, in the
 * constructor, based on the database type in the AKBancoDeDados configuration singleton. Every
 * public call is then forwarded to that implementation unchanged. Only SQL Server is wired up, to
 * AKServicoTarefaSistemaDadosSQL, and any other configured type makes the constructor throw. As a
 * result, no instance can exist without a delegate.
 */
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public class AKServicoTarefaSistemaDados : IAKServicoTarefaSistemaDados, ICRUD<IAKServicoTarefaSistema>
    {
        #region Atributos

        /// <summary>
        /// Holds the selected implementation; it is assigned only in the constructor, so every
        /// method below uses the same instance for the object's whole lifetime.
        /// </summary>
        private IAKServicoTarefaSistemaDados AKServicoTarefaSistemaDados1;

        #endregion

        #region Construtor

        /// <summary>
        /// The configuration is read once here, so changing bancoDeDadosTipo later does not affect
        /// instances that already exist.
        /// </summary>
        public AKServicoTarefaSistemaDados()
        {
            AKBancoDeDados.bancoDeDadosConfiguracao bdd = AKBancoDeDados.bancoDeDadosConfiguracao.obterInstancia();
            switch (bdd.bancoDeDadosTipo)
            {
                case AKBancoDeDados.bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:

                    AKServicoTarefaSistemaDados1 = new AKServicoTarefaSistemaDadosSQL();

                    break;
                // Any database type other than SQLServer fails here with a plain Exception, before
                // any query can run.
                default:
                    throw new Exception("Tipo de banco de dados inválido.");
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Each method from here on is a one-line delegation: arguments, generic type parameters
        /// and return values pass through unchanged. Behaviour on empty, null or failing input is
        /// therefore whatever the selected implementation does.
        /// </summary>
        public void Adicionar(IAKServicoTarefaSistema pAKServicoTarefaSistema)
        {

            AKServicoTarefaSistemaDados1.Adicionar(pAKServicoTarefaSistema);

        }

        public void Atualizar(IAKServicoTarefaSistema pAKServicoTarefaSistema)
        {

            AKServicoTarefaSistemaDados1.Atualizar(pAKServicoTarefaSistema);

        }

        public void Remover(IAKServicoTarefaSistema pAKServicoTarefaSistema)
        {

            AKServicoTarefaSistemaDados1.Remover(pAKServicoTarefaSistema);

        }

        public void Remover(string pFrom, string pWhere)
        {

            AKServicoTarefaSistemaDados1.Remover(pFrom, pWhere);

        }

        public bool ObterPorCodigo(IAKServicoTarefaSistema pAKServicoTarefaSistema, int pCodigo)
        {

            return AKServicoTarefaSistemaDados1.ObterPorCodigo(pAKServicoTarefaSistema, pCodigo);
        }

        /// <summary>
        /// The generic parameter is passed on explicitly so the delegate builds instances of the
        /// caller's type, which must have a public parameterless constructor.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaSistemaBase>(System.Collections.Generic.List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new()
        {

            return AKServicoTarefaSistemaDados1.ObterColecao<pAKServicoTarefaSistemaBase>(pAKServicoTarefaSistemaLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);

        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(System.Collections.Generic.List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, IAKServicoTarefaSistema pAKServicoTarefaSistema, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new()
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(pAKServicoTarefaSistemaLista, pAKServicoTarefaSistema, pOrderBy, startRowIndex, maximumRows);

        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(System.Collections.Generic.List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new()
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(pAKServicoTarefaSistemaLista, pWhere, pOrderBy, startRowIndex, maximumRows);

        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(System.Collections.Generic.List<pAKServicoTarefaSistemaBase> pAKServicoTarefaSistemaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaSistemaBase : IAKServicoTarefaSistema, new()
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoPorParametros<pAKServicoTarefaSistemaBase>(pAKServicoTarefaSistemaLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);

        }

        public int ObterColecaoCount()
        {
            return AKServicoTarefaSistemaDados1.ObterColecaoCount();
        }

        public int ObterColecaoCountPorParametros(IAKServicoTarefaSistema pAKServicoTarefaSistema)
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoCountPorParametros(pAKServicoTarefaSistema);

        }

        public int ObterColecaoCountPorParametros(string pWhere)
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoCountPorParametros(pWhere);

        }

        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            return AKServicoTarefaSistemaDados1.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }

        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {

            return AKServicoTarefaSistemaDados1.ObterColecaoCountPorParametros(pFrom, pWhere);

        }

        /// <summary>
        /// The aggregate methods pass pCampoNome and the FROM and WHERE fragments straight through;
        /// the delegate decides which table they apply to.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaSistemaDados1.ObterMax(pCampoNome, pFrom, pWhere);

        }

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaSistemaDados1.ObterMin(pCampoNome, pFrom, pWhere);

        }

        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaSistemaDados1.ObterSum(pCampoNome, pFrom, pWhere);

        }

        #endregion
    }

}
