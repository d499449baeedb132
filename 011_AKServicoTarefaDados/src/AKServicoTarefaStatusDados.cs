/*
 * Chooses a storage implementation for IAKServicoTarefaStatus records once, in the constructor,
 * from the database type in the bancoDeDadosConfiguracao instance. It then forwards every CRUD,
 * query, count and aggregate call unchanged to that implementation. Only the SQLServer type is
 * handled, and any other setting makes construction throw, so no instance exists without a backing
 * implementation. Supporting another database type means adding a case to the switch.
 */
using System;
using System.Collections.Generic;
using AKBancoDeDados;
 using AKServicoTarefaDados;

namespace AKServicoTarefaDados 
{
	public class AKServicoTarefaStatusDados : IAKServicoTarefaStatusDados, ICRUD<IAKServicoTarefaStatus>
	{
		/// <summary>
		/// Assigned only by the constructor; every public method delegates to it.
		/// </summary>
		IAKServicoTarefaStatusDados lAKServicoTarefaStatusDados;

		public AKServicoTarefaStatusDados()
		{
			// The type is read once here, so later changes to the configuration do not alter an
			// existing instance's choice.
			bancoDeDadosConfiguracao lbancoDeDadosConfiguracao = bancoDeDadosConfiguracao.obterInstancia();
			switch (lbancoDeDadosConfiguracao.bancoDeDadosTipo)
			{
				
				case bancoDeDadosConfiguracao.eBancoDeDadosTipo.SQLServer:
					
					lAKServicoTarefaStatusDados = new AKServicoTarefaStatusDadosSQL();
					
					break;
				// Any other database type stops construction with an exception rather than leaving
				// the field null.
				default:
					throw new System.Exception("Tipo de banco de dados inválido.");
			}
		}
		/// <summary>
		/// Results and exceptions from the implementation pass straight back to the caller; nothing
		/// here catches, checks or changes them.
		/// </summary>
		public void Adicionar (IAKServicoTarefaStatus pAKServicoTarefaStatus)
		{
			lAKServicoTarefaStatusDados.Adicionar(pAKServicoTarefaStatus);
		}
		public void Atualizar (IAKServicoTarefaStatus pAKServicoTarefaStatus)
		{
			lAKServicoTarefaStatusDados.Atualizar(pAKServicoTarefaStatus);
		}

		public void Remover (IAKServicoTarefaStatus pAKServicoTarefaStatus)
		{
			this.lAKServicoTarefaStatusDados.Remover(pAKServicoTarefaStatus);
		}

		public void Remover(string pFrom, string pWhere)
		{
			this.lAKServicoTarefaStatusDados.Remover(pFrom, pWhere);
		}

		public Boolean ObterPorCodigo(IAKServicoTarefaStatus pAKServicoTarefaStatus, int pCodigo)
		{
			return lAKServicoTarefaStatusDados.ObterPorCodigo(pAKServicoTarefaStatus, pCodigo);
		}
		/// <summary>
		/// The generic argument is passed on explicitly, so the caller's element type, with its
		/// new() constraint, reaches the implementation that creates the list items.
		/// </summary>
		public Boolean ObterColecao<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, Boolean pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
		{
			return lAKServicoTarefaStatusDados.ObterColecao<pAKServicoTarefaStatusBase>(pAKServicoTarefaStatusLista, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
		}
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, IAKServicoTarefaStatus pAKServicoTarefaStatus, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
		{
			return lAKServicoTarefaStatusDados.ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(pAKServicoTarefaStatusLista, pAKServicoTarefaStatus, pOrderBy, startRowIndex, maximumRows);
		}
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
		{
			return lAKServicoTarefaStatusDados.ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(pAKServicoTarefaStatusLista, pWhere, pOrderBy, startRowIndex, maximumRows);
		}
		/// <summary>
		/// The string filters are handed on unchanged; how they are used depends on the chosen
		/// implementation.
		/// </summary>
		public Boolean ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(List<pAKServicoTarefaStatusBase> pAKServicoTarefaStatusLista, string pFrom, string pWhere, string pOrderBy, int startRowIndex, int maximumRows) where pAKServicoTarefaStatusBase : IAKServicoTarefaStatus, new()
		{
			return lAKServicoTarefaStatusDados.ObterColecaoPorParametros<pAKServicoTarefaStatusBase>(pAKServicoTarefaStatusLista, pFrom, pWhere, pOrderBy, startRowIndex, maximumRows);
		}		
		public int ObterColecaoCount()
		{
			return lAKServicoTarefaStatusDados.ObterColecaoCount();
		}
		public int ObterColecaoCountPorParametros(IAKServicoTarefaStatus pAKServicoTarefaStatus)
		{
			return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pAKServicoTarefaStatus);
		}
		public int ObterColecaoCountPorParametros(string pWhere)
		{
			return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pWhere);
		}
		/// <summary>
		/// pCodigo and the filter strings go through untouched, and the implementation's int result
		/// is returned as is.
		/// </summary>
		public int obterIndexPorParametros(string pFrom, string pWhere, string pOrderBy, int pCodigo)
		{
			return lAKServicoTarefaStatusDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
		}
		public int ObterColecaoCountPorParametros(string pFrom, string pWhere)
		{
			return lAKServicoTarefaStatusDados.ObterColecaoCountPorParametros(pFrom, pWhere);
		}
		public int ObterMax(string pCampoNome, string pFrom, string pWhere)
		{
			return lAKServicoTarefaStatusDados.ObterMax(pCampoNome, pFrom, pWhere);
		}
		public int ObterMin(string pCampoNome, string pFrom, string pWhere)
		{
			return lAKServicoTarefaStatusDados.ObterMin(pCampoNome, pFrom, pWhere);
		}
		/// <summary>
		/// Like ObterMax and ObterMin, it only forwards; the table and the aggregate logic belong
		/// to the implementation.
		/// </summary>
		public int ObterSum(string pCampoNome, string pFrom, string pWhere)
		{
			return lAKServicoTarefaStatusDados.ObterSum(pCampoNome, pFrom, pWhere);
		}		
   }
}
