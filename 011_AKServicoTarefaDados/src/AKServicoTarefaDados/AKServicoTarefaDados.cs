/*
 * Gives access to stored service-task records by handing each call to one database-specific
 * implementation. The constructor reads the database type from the shared configuration object
 * returned by bancoDeDadosConfiguracao.obterInstancia() and creates the matching implementation.
 * SQL Server is the only supported type. Every public method then passes its arguments unchanged
 * to that object and returns its result, so filtering, paging, ordering and SQL building all
 * happen in the implementation. Construction must succeed before any call, because no other code
 * sets the field.
 */
using AKBancoDeDados;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;

namespace AKServicoTarefaDados
{
    public class AKServicoTarefaDados : IAKServicoTarefaDados, ICRUD<IAKServicoTarefa>
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced, so it holds the same implementation
        /// for the object's whole life. Adding a database type means adding a case in the
        /// constructor that assigns this field.
        /// </summary>
        private IAKServicoTarefaDados mAKServicoTarefaDados;

        /// <summary>
        /// The catch block rethrows, so any failure in the implementation reaches the caller.
        /// Nothing is logged or wrapped here.
        /// </summary>
        public void StatusAlterar(IAKServicoTarefa pAKServicoTarefa)
        {
            try
            {
                mAKServicoTarefaDados.StatusAlterar(pAKServicoTarefa);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public AKServicoTarefaDados()
        {
            // This configuration is read once, when the object is built, so a later change to the
            // database type does not affect an instance that already exists.
            bancoDeDadosConfiguracao bancoDeDadosConfiguracao = bancoDeDadosConfiguracao.obterInstancia();

            switch (bancoDeDadosConfiguracao.bancoDeDadosTipo)
            {
                case bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:
                    mAKServicoTarefaDados = new AKServicoTarefaDadosSQL();
                    break;
                // Any type other than SQL Server throws a plain Exception. No object is created,
                // so an unsupported configuration fails at construction instead of on the first
                // data call.
                default:
                    throw new Exception("Tipo de banco de dados inválido.");
            }
        }

        public void Adicionar(IAKServicoTarefa pAKServicoTarefa)
        {
            mAKServicoTarefaDados.Adicionar(pAKServicoTarefa);
        }

        public void Atualizar(IAKServicoTarefa pAKServicoTarefa)
        {
            mAKServicoTarefaDados.Atualizar(pAKServicoTarefa);
        }

        /// <summary>
        /// The call goes through ICRUD&lt;IAKServicoTarefa&gt; on the held object. If that object
        /// did not implement ICRUD, the cast would throw InvalidCastException at run time instead
        /// of failing at compile time.
        /// </summary>
        public void Remover(IAKServicoTarefa pAKServicoTarefa)
        {
            ((ICRUD<IAKServicoTarefa>)mAKServicoTarefaDados).Remover(pAKServicoTarefa);
        }

        /// <summary>
        /// The FROM and WHERE text go to the implementation exactly as given. This method neither
        /// checks nor changes them.
        /// </summary>
        public void Remover(string pFrom, string pWhere)
        {
            mAKServicoTarefaDados.Remover(pFrom, pWhere);
        }

        public void RemoverPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
        {
            mAKServicoTarefaDados.RemoverPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);
        }

        public void RemoverPorIdAKServicoTarefaStatus(int pIdAKServicoTarefaStatus)
        {
            mAKServicoTarefaDados.RemoverPorIdAKServicoTarefaStatus(pIdAKServicoTarefaStatus);
        }

        public bool ObterPorCodigo(IAKServicoTarefa pAKServicoTarefa, int pCodigo)
        {
            return mAKServicoTarefaDados.ObterPorCodigo(pAKServicoTarefa, pCodigo);
        }

        /// <summary>
        /// startRowIndex, maximumRows and pRetornarTodosRegistros are not checked here. How paging
        /// behaves at zero or negative values, and what the returned flag means, depends on the
        /// implementation.
        /// </summary>
        public bool ObterColecao<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecao<pAKServicoTarefaBase>(pAKServicoTarefaLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase>(List<pIdAKServicoTarefaAcaoBase> pIdAKServicoTarefaAcaoLista, int pIdAKServicoTarefaAcao) where pIdAKServicoTarefaAcaoBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase>(pIdAKServicoTarefaAcaoLista, pIdAKServicoTarefaAcao);
        }

        public bool ObterColecaoPorIdAKServicoTarefaStatus<pIdAKServicoTarefaStatusBase>(List<pIdAKServicoTarefaStatusBase> pIdAKServicoTarefaStatusLista, int pIdAKServicoTarefaStatus) where pIdAKServicoTarefaStatusBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecaoPorIdAKServicoTarefaStatus<pIdAKServicoTarefaStatusBase>(pIdAKServicoTarefaStatusLista, pIdAKServicoTarefaStatus);
        }

        /// <summary>
        /// Three overloads share this name. They filter by the fields of a sample object, by a
        /// WHERE string, or by FROM and WHERE strings. Each fills the caller's list in place.
        /// </summary>
        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, IAKServicoTarefa pAKServicoTarefa, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecaoPorParametros<pAKServicoTarefaBase>(pAKServicoTarefaLista, pAKServicoTarefa, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecaoPorParametros<pAKServicoTarefaBase>(pAKServicoTarefaLista, pWhere, pOrderBy, startRowIndex, maximumRows);
        }

        public bool ObterColecaoPorParametros<pAKServicoTarefaBase>(List<pAKServicoTarefaBase> pAKServicoTarefaLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaBase : IAKServicoTarefa, new()
        {
            return mAKServicoTarefaDados.ObterColecaoPorParametros<pAKServicoTarefaBase>(pAKServicoTarefaLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
        }

        /// <summary>
        /// The count overloads use the same filter forms as the collection overloads. A caller can
        /// pair a count with a paged query to work out the total number of pages.
        /// </summary>
        public int ObterColecaoCount()
        {
            return mAKServicoTarefaDados.ObterColecaoCount();
        }

        public int ObterColecaoCountPorParametros(IAKServicoTarefa pAKServicoTarefa)
        {
            return mAKServicoTarefaDados.ObterColecaoCountPorParametros(pAKServicoTarefa);
        }

        public int ObterColecaoCountPorParametros(string pWhere)
        {
            return mAKServicoTarefaDados.ObterColecaoCountPorParametros(pWhere);
        }

        /// <summary>
        /// Gets the position of the record with code pCodigo within the filtered, ordered set. The
        /// implementation computes it from the given FROM, WHERE and ORDER BY text.
        /// </summary>
        public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
        {
            return mAKServicoTarefaDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }

        public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            return mAKServicoTarefaDados.ObterColecaoCountPorParametros(pFrom, pWhere);
        }

        /// <summary>
        /// ObterMax, ObterMin and ObterSum all return int, and pCampoNome, pFrom and pWhere are
        /// passed through unchanged. The result for an empty set, or for a column that is not an
        /// integer, is decided by the implementation.
        /// </summary>
        public int ObterMax(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaDados.ObterMax(pCampoNome, pFrom, pWhere);
        }

        public int ObterMin(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaDados.ObterMin(pCampoNome, pFrom, pWhere);
        }

        public int ObterSum(string pCampoNome, string pFrom, string pWhere)
        {
            return mAKServicoTarefaDados.ObterSum(pCampoNome, pFrom, pWhere);
        }
    }
}
