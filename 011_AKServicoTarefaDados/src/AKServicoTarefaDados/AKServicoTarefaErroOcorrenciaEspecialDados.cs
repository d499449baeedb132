/*
 * Routes data access for IAKServicoTarefaErroOcorrenciaEspecial records to a database-specific
 * object chosen once, in the constructor, from the shared bancoDeDadosConfiguracao instance. After
 * that, every public method hands its arguments unchanged to that object and returns its result.
 * It adds no logic, caching or error handling of its own. Callers see the same interface whichever
 * backend is configured, and any exception raised by the inner call reaches them directly.
 */
using AKBancoDeDados;
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace AKServicoTarefaDados {
    /// <summary>
    /// Satisfies both the entity-specific data interface and the generic ICRUD contract by
    /// delegating to an inner implementation, so code written against either interface can use this
    /// class without knowing the backend.
    /// </summary>
    public class AKServicoTarefaErroOcorrenciaEspecialDados: IAKServicoTarefaErroOcorrenciaEspecialDados, ICRUD<IAKServicoTarefaErroOcorrenciaEspecial> {



        /// <summary>
        /// Set only by the constructor. Construction either assigns it or throws, so a successfully
        /// built instance never holds null here.
        /// </summary>
        private IAKServicoTarefaErroOcorrenciaEspecialDados AKServicoTarefaErroOcorrenciaEspecialDados1;
        /// <summary>
        /// Reads the configured database type on every construction. Only SQLServer is handled: it
        /// yields an AKServicoTarefaErroOcorrenciaEspecialDadosSQL. Any other value throws a plain
        /// Exception, so no instance exists for unsupported backends.
        /// </summary>
        public AKServicoTarefaErroOcorrenciaEspecialDados() { switch (bancoDeDadosConfiguracao.obterInstancia().bancoDeDadosTipo) { case bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:   { AKServicoTarefaErroOcorrenciaEspecialDados1 = new AKServicoTarefaErroOcorrenciaEspecialDadosSQL(); break; } default: { throw new Exception("Tipo de banco de dados inválido."); } } }


        public  void Adicionar (IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial) 
        {

            // Forwards the record to the inner object's insert; whatever that object does with
            // keys or the passed instance is not changed here.
            AKServicoTarefaErroOcorrenciaEspecialDados1.Adicionar(pAKServicoTarefaErroOcorrenciaEspecial);


        }

        public  void Atualizar (IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial) 
        {

            AKServicoTarefaErroOcorrenciaEspecialDados1.Atualizar(pAKServicoTarefaErroOcorrenciaEspecial);


        }

        /// <summary>
        /// Casts the inner object to the ICRUD interface to reach this overload through that view.
        /// If the configured implementation does not implement ICRUD, the cast throws
        /// InvalidCastException at call time rather than at construction.
        /// </summary>
        public  void Remover (IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial) 
        {

                ((ICRUD<IAKServicoTarefaErroOcorrenciaEspecial>)AKServicoTarefaErroOcorrenciaEspecialDados1).Remover(pAKServicoTarefaErroOcorrenciaEspecial);

        }

         /// <summary>
         /// The from and where strings are passed through as given; this class neither inspects nor
         /// combines them.
         /// </summary>
         public  void Remover (string pFrom, string pWhere)
        {

            AKServicoTarefaErroOcorrenciaEspecialDados1.Remover(pFrom, pWhere);

        }
        /// <summary>
        /// Deletes by the action identifier; the filtering itself happens entirely in the inner
        /// object.
        /// </summary>
        public  void RemoverPorIdAKServicoTarefaAcao (int pIdAKServicoTarefaAcao)
        {

            AKServicoTarefaErroOcorrenciaEspecialDados1.RemoverPorIdAKServicoTarefaAcao(pIdAKServicoTarefaAcao);

        }
        /// <summary>
        /// Same delegation as the action-based removal, keyed on the error identifier instead.
        /// </summary>
        public  void RemoverPorIdAKServicoTarefaErro (int pIdAKServicoTarefaErro)
        {

            AKServicoTarefaErroOcorrenciaEspecialDados1.RemoverPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);

        }
        /// <summary>
        /// The caller supplies the instance to be filled and the code to look up; the boolean comes
        /// straight from the inner object.
        /// </summary>
        public  bool ObterPorCodigo (IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, int pCodigo)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterPorCodigo(pAKServicoTarefaErroOcorrenciaEspecial, pCodigo);

        }

         /// <summary>
         /// The caller owns the list passed in. The new() constraint lets the inner implementation
         /// construct items of the caller's chosen type. The paging values startRowIndex and
         /// maximumRows, together with the flag to return all rows, are forwarded without
         /// adjustment.
         /// </summary>
         public  bool ObterColecao<pAKServicoTarefaErroOcorrenciaEspecialBase> (List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecao<pAKServicoTarefaErroOcorrenciaEspecialBase>(pAKServicoTarefaErroOcorrenciaEspecialLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);

        }
        /// <summary>
        /// Same list-and-new() pattern as ObterColecao, filtered by action identifier and without
        /// ordering or paging parameters.
        /// </summary>
        public  bool ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase> (List<pIdAKServicoTarefaAcaoBase> pIdAKServicoTarefaAcaoLista, int pIdAKServicoTarefaAcao) where pIdAKServicoTarefaAcaoBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoPorIdAKServicoTarefaAcao<pIdAKServicoTarefaAcaoBase>(pIdAKServicoTarefaAcaoLista, pIdAKServicoTarefaAcao);

        }
        /// <summary>
        /// Mirrors the action-based overload, filtered by error identifier.
        /// </summary>
        public  bool ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase> (List<pIdAKServicoTarefaErroBase> pIdAKServicoTarefaErroLista, int pIdAKServicoTarefaErro) where pIdAKServicoTarefaErroBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase>(pIdAKServicoTarefaErroLista, pIdAKServicoTarefaErro);

        }
         /// <summary>
         /// Criteria come from an example instance here, whereas the next two overloads take raw
         /// where and from strings; all three keep the same paging arguments.
         /// </summary>
         public  bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase> (List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

                return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(pAKServicoTarefaErroOcorrenciaEspecialLista, pAKServicoTarefaErroOcorrenciaEspecial, pOrderBy, startRowIndex, maximumRows);

        }
        public  bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase> (List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

                return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(pAKServicoTarefaErroOcorrenciaEspecialLista, pWhere, pOrderBy, startRowIndex, maximumRows);

        }
        public  bool ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase> (List<pAKServicoTarefaErroOcorrenciaEspecialBase> pAKServicoTarefaErroOcorrenciaEspecialLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaEspecialBase : IAKServicoTarefaErroOcorrenciaEspecial, new()
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaEspecialBase>(pAKServicoTarefaErroOcorrenciaEspecialLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);

        }
        /// <summary>
        /// Counts carry no paging arguments, so a pager can pair them with the ObterColecao
        /// overloads to compute page totals.
        /// </summary>
        public  int ObterColecaoCount ()
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoCount();

        }
        public  int ObterColecaoCountPorParametros (IAKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoCountPorParametros(pAKServicoTarefaErroOcorrenciaEspecial);

        }
        public  int ObterColecaoCountPorParametros (string pWhere)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoCountPorParametros(pWhere);

        }
        /// <summary>
        /// Takes the same from, where and order-by strings as the collection queries plus a record
        /// code, and returns the inner object's integer result unchanged.
        /// </summary>
        public  int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo) 
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);

        }
         public  int ObterColecaoCountPorParametros (string pFrom, string pWhere)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterColecaoCountPorParametros(pFrom, pWhere);

        }
        /// <summary>
        /// ObterMax, ObterMin and ObterSum share one shape: a field name plus from and where
        /// strings, each returning an int from the inner object.
        /// </summary>
        public  int ObterMax (string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterMax(pCampoNome, pFrom, pWhere);

        }
        public  int ObterMin (string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterMin(pCampoNome, pFrom, pWhere);

        }
        public  int ObterSum (string pCampoNome, string pFrom, string pWhere)
        {

            return AKServicoTarefaErroOcorrenciaEspecialDados1.ObterSum(pCampoNome, pFrom, pWhere);

        }

    }

}
