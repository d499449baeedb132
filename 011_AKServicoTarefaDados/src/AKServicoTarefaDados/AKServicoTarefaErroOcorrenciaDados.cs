/*
 * Forwards each error-occurrence data operation to a backend chosen once, in the constructor, from
 * the configured database type. The constructor reads bancoDeDadosConfiguracao and, for SQL
 * Server, creates AKServicoTarefaErroOcorrenciaDadosSQL. Every other member passes its arguments
 * unchanged to that object and returns its result. The class adds no logic of its own, so
 * behaviour on empty, null or failing input is whatever the backend does.
 */
using System;
using System.Collections.Generic;

using AKBancoDeDados;
namespace AKServicoTarefaDados
{
	/// <summary>
	/// AKServicoTarefaErroOcorrenciaDados – Classe Dados de IAKServicoTarefaErroOcorrenciaDados.
	/// </summary>
	public class AKServicoTarefaErroOcorrenciaDados : IAKServicoTarefaErroOcorrenciaDados, ICRUD<IAKServicoTarefaErroOcorrencia>
	{
        /// <summary>
        /// Holds the backend chosen by the constructor. It is assigned only there, so a change of
        /// database type after construction does not affect an existing instance.
        /// </summary>
        private IAKServicoTarefaErroOcorrenciaDados AKServicoTarefaErroOcorrenciaDados1;

		public AKServicoTarefaErroOcorrenciaDados() :base()
		{
			//Armazenar o tipo de banco de dados que a aplicação faz referência
			bancoDeDadosConfiguracao _oBancoDeDadosConfiguracao = bancoDeDadosConfiguracao.obterInstancia();
			// This switch is the one place where a database type maps to an implementation. Adding
			// a backend means a new case here plus a class implementing
			// IAKServicoTarefaErroOcorrenciaDados.
			switch (_oBancoDeDadosConfiguracao.bancoDeDadosTipo)
			{
				case bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:
					AKServicoTarefaErroOcorrenciaDados1 = new AKServicoTarefaErroOcorrenciaDadosSQL();
					break;
				default:
					// Any type other than SQLServer fails at construction, so no instance exists
					// with a null backend field.
					throw new Exception("Tipo de banco de dados inválido.");
			}
		}



	    #region Métodos

	    #region ICRUD Membros

	    public void Adicionar(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
		{
            // The same object reference is passed on, so any changes the backend makes to it reach
            // the caller.
            AKServicoTarefaErroOcorrenciaDados1.Adicionar(pAKServicoTarefaErroOcorrencia);
		}
		public void Atualizar(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            AKServicoTarefaErroOcorrenciaDados1.Atualizar(pAKServicoTarefaErroOcorrencia);
		}
		public void Remover(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            AKServicoTarefaErroOcorrenciaDados1.Remover(pAKServicoTarefaErroOcorrencia);
		}
        public void Remover(string pFrom, string pWhere)
        {
            AKServicoTarefaErroOcorrenciaDados1.Remover(pFrom, pWhere);
        }

        /// <summary>
        /// Removals by a related key. IdCOMEmpresa is taken as a string while the other two keys
        /// are int, matching the backend's signatures.
        /// </summary>
        public void RemoverPorIdAKServicoTarefa(int pIdAKServicoTarefa)
        {
            AKServicoTarefaErroOcorrenciaDados1.RemoverPorIdAKServicoTarefa(pIdAKServicoTarefa);
        }
        public void RemoverPorIdCOMEmpresa(string pIdCOMEmpresa)
        {
            AKServicoTarefaErroOcorrenciaDados1.RemoverPorIdCOMEmpresa(pIdCOMEmpresa);
        }
        public void RemoverPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
        {
            AKServicoTarefaErroOcorrenciaDados1.RemoverPorIdAKServicoTarefaErro(pIdAKServicoTarefaErro);
        }

        public Boolean ObterPorCodigo(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, int pCodigo)
        {
            // Returns the backend's bool unchanged, so false means the backend found no record for
            // pCodigo under its own rules.
            return AKServicoTarefaErroOcorrenciaDados1.ObterPorCodigo(pAKServicoTarefaErroOcorrencia, pCodigo);
		}

        //Simples          
        public Boolean ObterColecao<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, Boolean pRetornarTodosRegistros, String pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            // The type argument and all paging values are forwarded as they are; the list passed
            // in is the one the backend fills.
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecao<pAKServicoTarefaErroOcorrenciaBase>(pAKServicoTarefaErroOcorrenciaLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
		}

        /// <summary>
        /// These lookups take only a key, with no order or paging values, unlike ObterColecao.
        /// </summary>
        public Boolean ObterColecaoPorIdAKServicoTarefa<pIdAKServicoTarefaBase>(List<pIdAKServicoTarefaBase> pIdAKServicoTarefaLista, int pIdAKServicoTarefa) where pIdAKServicoTarefaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorIdAKServicoTarefa<pIdAKServicoTarefaBase>(pIdAKServicoTarefaLista, pIdAKServicoTarefa);
        }
        public Boolean ObterColecaoPorIdCOMEmpresa<pIdCOMEmpresaBase>(List<pIdCOMEmpresaBase> pIdCOMEmpresaLista, string pIdCOMEmpresa) where pIdCOMEmpresaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorIdCOMEmpresa<pIdCOMEmpresaBase>(pIdCOMEmpresaLista, pIdCOMEmpresa);
        }
        public Boolean ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase>(List<pIdAKServicoTarefaErroBase> pIdAKServicoTarefaErroLista, int pIdAKServicoTarefaErro) where pIdAKServicoTarefaErroBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorIdAKServicoTarefaErro<pIdAKServicoTarefaErroBase>(pIdAKServicoTarefaErroLista, pIdAKServicoTarefaErro);
        }

		/// <summary>
		/// The three ObterColecaoPorParametros overloads map one to one onto the backend's, and the
		/// argument types pick the overload at compile time.
		/// </summary>
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia, String pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(pAKServicoTarefaErroOcorrenciaLista, pAKServicoTarefaErroOcorrencia, pOrderBy, startRowIndex, maximumRows);
		}
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, string pWhere, String pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(pAKServicoTarefaErroOcorrenciaLista, pWhere, pOrderBy, startRowIndex, maximumRows);
		}
        public Boolean ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(List<pAKServicoTarefaErroOcorrenciaBase> pAKServicoTarefaErroOcorrenciaLista, String pFrom, string pWhere, String pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaErroOcorrenciaBase : IAKServicoTarefaErroOcorrencia, new()
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoPorParametros<pAKServicoTarefaErroOcorrenciaBase>(pAKServicoTarefaErroOcorrenciaLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
		}		  
		public Int32 ObterColecaoCount()
        {
            // Counts come straight from the backend with no caching here, so each call goes to the
            // backend again.
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoCount();
		}
		public Int32 ObterColecaoCountPorParametros(IAKServicoTarefaErroOcorrencia pAKServicoTarefaErroOcorrencia)
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoCountPorParametros(pAKServicoTarefaErroOcorrencia);
        }
		public Int32 ObterColecaoCountPorParametros(string pWhere)
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoCountPorParametros(pWhere);
		}
        
        //MÉTODOS BÁSICOS
        public Int32 obterIndexPorParametros(String pFrom, String pWhere, String pOrderBy, int pCodigo)
        {
            return AKServicoTarefaErroOcorrenciaDados1.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
        }
        public Int32 ObterColecaoCountPorParametros(string pFrom, string pWhere)
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterColecaoCountPorParametros(pFrom, pWhere);
        }
        //MÉTODOS BÁSICOS
        public Int32 ObterMax(String pCampoNome, String pFrom, String pWhere)
        {
            // Max, Min and Sum return the Int32 given by the backend; any conversion or overflow
            // handling happens there.
            return AKServicoTarefaErroOcorrenciaDados1.ObterMax(pCampoNome, pFrom, pWhere);
        }
        public Int32 ObterMin(String pCampoNome, String pFrom, String pWhere)
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterMin(pCampoNome, pFrom, pWhere);
        }
        public Int32 ObterSum(String pCampoNome, String pFrom, String pWhere)
        {
            return AKServicoTarefaErroOcorrenciaDados1.ObterSum(pCampoNome, pFrom, pWhere);
        }
		#endregion

        #endregion
    }
}
