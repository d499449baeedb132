using System;
using System.Web.UI.WebControls;
namespace NORNERIO.Util
{
  /// <summary>
  /// esta funcao retorna a pagina e o indice em que se encontra um determinado regisro
  /// recebe como parametros: pRegistrosPorPagina - que é a quantidae de registros por pagina do grid
  ///                         pPosicao            - que é a posicao que se deseja obter a pagina e o index
  ///                         pGridPagina         - que retorna a pagina onde se encotra o registro
  ///                         pGridIndex          - que retorna o index dentro da pagina do grid
  /// </summary>
  public class AKPaginacao
  {
    /// <summary>
    /// pIndex is the 1-based position of the record. Without paging the page is 0 and the selected
    /// row is pIndex - 1, with 0 or less giving row 0.
    /// </summary>
    public static void GridViewSelecionarPaginaEIndex(GridView GridView1, int pIndex)
    {
      if (!GridView1.AllowPaging)
      {
        GridView1.PageIndex = 0;
        GridView1.SelectedIndex = pIndex > 0 ? pIndex - 1 : 0;
      }
      else
      {
        int qPosicao = pIndex;
        int qRegistrosPorPagina = GridView1.AllowPaging ? GridView1.PageSize : 0;

        // With PageSize 10: pIndex 25 gives page 2, row 4. pIndex 20 gives a row of -1, which
        // becomes 9, and page 1.
        int qPosicaoParcial = qPosicao / qRegistrosPorPagina;
        int qSelectedIndex = qPosicao - (qPosicaoParcial * qRegistrosPorPagina) - 1;

        qSelectedIndex = qSelectedIndex == -1 ? qRegistrosPorPagina - 1 : qSelectedIndex;

        int qPageIndex = qPosicaoParcial;
        if ((qPosicao % qRegistrosPorPagina) == 0) qPageIndex--; // Se o registro for multiplo da pagina ele esta em uma pagina a menos.

        qPageIndex = qPageIndex == -1 ? 0 : qPageIndex;

        GridView1.PageIndex = qPageIndex;
        GridView1.SelectedIndex = qSelectedIndex;
      }
    }

    /// <summary>
    /// Método responsável por identificar a página e a posição dentro da grade dada a posição que precisa ser exibida.
    /// </summary>
    /// <param name="pRegistrosPorPagina">A quantidade de linha que cabe por página do grid.</param>
    /// <param name="pPosicao">A posição que será utilizada para obter as informações da página e posição dentro do grid.</param>
    /// <param name="pGridPagina">A variável retornada pelo método, contém o número da página em que o item ficará.</param>
    /// <param name="pGridIndex">A variável retornada pelo método, contém o número de index que contém o item procurado.</param>
    /// <returns>Foi ajustado com as inverções devido a alteração do index.</returns>
    public static bool GridPaginaEIndexObter(int pRegistrosPorPagina, int pPosicao, out int pGridPagina, out int pGridIndex)
    {
      if (pRegistrosPorPagina == 0)
      {
        pGridPagina = 0;
        pGridIndex = pPosicao - 1;
        if (pGridIndex < 0) pGridIndex = 0;
        return true;
      }
      else
      {
        decimal qDivisao = Convert.ToDecimal(pPosicao) / Convert.ToDecimal(pRegistrosPorPagina);
        pGridPagina = (int)(qDivisao);

        // An exact multiple sits on the last row of the previous page: 20 with 10 per page gives
        // page 1, row 9.
        if ((qDivisao - Math.Floor(qDivisao)) == Decimal.Zero)
        {
          pGridIndex = pRegistrosPorPagina;
          pGridPagina = pGridPagina - 1;
        }
        else
        {
          // Convert.ToInt32 rounds rather than truncates. Position 1 with 3 per page gives
          // 0.333…×3 = 0.999…, which rounds to 1 and then row 0, where a cast would give 0.
          pGridIndex = Convert.ToInt32((qDivisao - Math.Floor(qDivisao)) * Convert.ToDecimal(pRegistrosPorPagina));
        }

        if (pGridPagina < 0) pGridPagina = 0;
        pGridIndex = pGridIndex - 1;
        if (pGridIndex < 0) pGridIndex = 0;
        return true;

      }
    }

    /// <summary>
    /// Método que calcula e verifica a quantidade de páginas que podem ser preenchiadas com a quantidade de itens dado o tamanho da página.
    /// </summary>
    /// <param name="pRegistrosCount">A quantidade total de itens que tem na lista/dataTable.</param>
    /// <param name="pRegistrosPorPagina">A quantidade de linha que cabe por página do grid.</param>
    /// <returns>A quantidade de páginas que isso irá gerar para o grid.</returns>
    public static int PaginaCountObter(int pRegistrosCount, int pRegistrosPorPagina)
    {
      int qQtdePaginas = 0;
      if (pRegistrosPorPagina == 0) return 1;
      else
      {
        decimal qDivisao = Convert.ToDecimal(pRegistrosCount) / Convert.ToDecimal(pRegistrosPorPagina);
        qQtdePaginas = Convert.ToInt32(Math.Floor(qDivisao));
        if ((qDivisao - Math.Floor(qDivisao)) > Decimal.Zero) qQtdePaginas++;
        return qQtdePaginas;
      }
    }

    /// <summary>
    /// Método que verifica se a página informada realmente leva a uma página exibida no grid, ou a página informada esta fora dos limites e no caso que pode
    /// acontecer de apagar registros 
    /// </summary>
    /// <param name="pRegistrosCount">A quantidade total de itens que tem na lista/dataTable.</param>
    /// <param name="pRegistrosPorPagina">A quantidade de linha que cabe por página do grid.</param>
    /// <param name="pPaginaAValidar">A página informada pelo usuário.</param>
    /// <returns>A página válida para a quantidade de itens encontrada na lista/dataTable.</returns>
    public static int PaginaValidaObter(int pRegistrosCount, int pRegistrosPorPagina, int pPaginaAValidar)
    {
      // Only pages above the count are lowered to the last page, and with 0 records that is 0. A
      // page of zero or below is returned unchanged.
      int qQtdePaginas = PaginaCountObter(pRegistrosCount, pRegistrosPorPagina);
      if (pPaginaAValidar > qQtdePaginas) return qQtdePaginas;
      else return pPaginaAValidar;
    }

  }
}
