using System;
using System.Collections.Generic;
using AKServicoTarefaDados;

namespace AKServicoTarefaNegocio
{
	/// <summary>
	/// A List of occurrences that the constructors fill in place by handing this to the data layer.
	/// The ObterColecao methods instead build and return a new collection, leaving the list they
	/// are called on unchanged.
	/// </summary>
	[Serializable]
	public class AKServicoTarefaErroOcorrenciaEspecialCol : List<AKServicoTarefaErroOcorrenciaEspecial>
	{
		#region Construtores
		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol()
		{
			
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(bool pRetornarTodosRegistros)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// A null order and 0, 0 are what the overloads without an order or paging pass.
			// pRetornarTodosRegistros goes to the data layer as given; this class gives it no
			// meaning of its own.
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecao<AKServicoTarefaErroOcorrenciaEspecial>(this, pRetornarTodosRegistros, null, 0, 0);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(bool pRetornarTodosRegistros, string pOrderBy)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecao<AKServicoTarefaErroOcorrenciaEspecial>(this, pRetornarTodosRegistros, pOrderBy, 0, 0);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// startRowIndex and maximumRows reach the data layer unchanged. 0, 0 is the pair the
			// overloads without paging use.
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecao<AKServicoTarefaErroOcorrenciaEspecial>(this, pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
		}

		/// <summary>
		/// Construtor que preenche a coleção segundo os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// The given occurrence is handed over as the source of the filter values. It is not
			// added to the list.
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pAKServicoTarefaErroOcorrenciaEspecial, pOrderBY, 0, 0);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pAKServicoTarefaErroOcorrenciaEspecial, pOrderBY, startRowIndex, maximumRows);
		}

		/// <summary>
		/// Construtor que preenche a coleção segundo os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(string pWhere, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// pWhere and pOrderBY reach the data layer as given, so they must already be valid
			// text for it.
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pWhere, pOrderBY, 0, 0);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(string pFrom, string pWhere, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// pFrom comes before pWhere. The two-string overloads have no pFrom at all, so the
			// overload is chosen by argument count.
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pFrom, pWhere, pOrderBY, 0, 0);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pWhere, pOrderBY, startRowIndex, maximumRows);
		}

		/// <summary>
		/// Construtor que preenche a coleção conforme os parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorParametros<AKServicoTarefaErroOcorrenciaEspecial>(this, pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(bool pRetornarTodosRegistros)
		{
			// Returns a new collection, so the result must be used. The list this is called on is
			// not filled by the call.
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pRetornarTodosRegistros);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pRetornarTodosRegistros, pOrderBy);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pRetornarTodosRegistros, pOrderBy, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pAKServicoTarefaErroOcorrenciaEspecial, pOrderBY);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pAKServicoTarefaErroOcorrenciaEspecial, pOrderBY, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(string pWhere, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pWhere, pOrderBY);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(string pFrom, string pWhere, string pOrderBY)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pFrom, pWhere, pOrderBY);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pWhere, pOrderBY, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecao(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol(pFrom, pWhere, pOrderBY, startRowIndex, maximumRows);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial pertecente a uma AKServicoTarefaAcao
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorIdAKServicoTarefaAcao(int pIdAKServicoTarefaAcao)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// The entity's method of the same name calls this on an empty collection just to reach
			// it. The data is filled into a fresh list, not into this one.
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorIdAKServicoTarefaAcao<AKServicoTarefaErroOcorrenciaEspecial>(lAKServicoTarefaErroOcorrenciaEspecialCol, pIdAKServicoTarefaAcao);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém uma coleção de objetos do tipo AKServicoTarefaErroOcorrenciaEspecial pertecente a uma AKServicoTarefaErro
		/// </summary>
		public AKServicoTarefaErroOcorrenciaEspecialCol ObterColecaoPorIdAKServicoTarefaErro(int pIdAKServicoTarefaErro)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			AKServicoTarefaErroOcorrenciaEspecialCol lAKServicoTarefaErroOcorrenciaEspecialCol = new AKServicoTarefaErroOcorrenciaEspecialCol();
			lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoPorIdAKServicoTarefaErro<AKServicoTarefaErroOcorrenciaEspecial>(lAKServicoTarefaErroOcorrenciaEspecialCol, pIdAKServicoTarefaErro);
			return lAKServicoTarefaErroOcorrenciaEspecialCol;
		}

		/// <summary>
		/// Obtém a quantidade de itens de uma coleção de AKServicoTarefaErroOcorrenciaEspecial
		/// </summary>		
		public int ObterColecaoCount(bool pRetornarTodosRegistros, string pOrderBy, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// The count comes from the data layer, not from the items held in this list.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoCount();
		}

		/// <summary>
		/// Obtém a quantidade de itens de uma coleção de AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>		
		public int ObterColecaoCount(AKServicoTarefaErroOcorrenciaEspecial pAKServicoTarefaErroOcorrenciaEspecial, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// The count is taken from the values of the example object.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoCountPorParametros(pAKServicoTarefaErroOcorrenciaEspecial);
		}

		/// <summary>
		/// Obtém a quantidade de itens de uma coleção de AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>		
		public int ObterColecaoCount(string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoCountPorParametros(pWhere);
		}

		/// <summary>
		/// Obtém a quantidade de itens de uma coleção de AKServicoTarefaErroOcorrenciaEspecial baseado nos parâmetros passados.
		/// </summary>		
		public int ObterColecaoCount(string pFrom, string pWhere, string pOrderBY, int startRowIndex, int maximumRows)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterColecaoCountPorParametros(pFrom, pWhere);
		}

		/// <summary>
		/// Obtém a posição de um registro na coleção baseada nos parâmetros passados.
		/// </summary>
		public int ObterColecaoIndex(string pFrom, string pWhere, string pOrderBy, int pCodigo)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// Returns the position of the record whose Id is pCodigo within the set filtered by
			// pWhere and sorted by pOrderBy. The position depends on the order, so pass the same
			// pOrderBy as the list the position is meant for.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.obterIndexPorParametros(pFrom, pWhere, pOrderBy, pCodigo);
		}

		/// <summary>
		/// Obtém o maior valor do campo informado.
		/// </summary>
		public int ObterMax(string pCampoNome, string pFrom, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// The result is an int, whatever the type of the field named in pCampoNome.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterMax(pCampoNome, pFrom, pWhere);
		}

		/// <summary>
		/// Obtém o maior valor do campo informado.
		/// </summary>
		public int ObterMax(string pCampoNome, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			// ObterMax, ObterMin and ObterSum each have a two-argument form that passes an empty
			// pFrom and otherwise matches the three-argument overload.
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterMax(pCampoNome, "", pWhere);
		}

		/// <summary>
		/// Obtém o menor valor do campo informado.
		/// </summary>
		public int ObterMin(string pCampoNome, string pFrom, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterMin(pCampoNome, pFrom, pWhere);
		}

		/// <summary>
		/// Obtém o menor valor do campo informado.
		/// </summary>
		public int ObterMin(string pCampoNome, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterMin(pCampoNome, "", pWhere);
		}

		/// <summary>
		/// Obtém a soma do campo informado.
		/// </summary>
		public int ObterSum(string pCampoNome, string pFrom, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterSum(pCampoNome, pFrom, pWhere);
		}

		/// <summary>
		/// Obtém a soma do campo informado.
		/// </summary>
		public int ObterSum(string pCampoNome, string pWhere)
		{
			AKServicoTarefaErroOcorrenciaEspecialDados lAKServicoTarefaErroOcorrenciaEspecialDados = new AKServicoTarefaErroOcorrenciaEspecialDados();
			return lAKServicoTarefaErroOcorrenciaEspecialDados.ObterSum(pCampoNome, "", pWhere);
		}

		#endregion

    }
}
