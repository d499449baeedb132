/*
 * Reads one worksheet of an .xls or .xlsx workbook into a DataTable through OLE DB, and sends a
 * GridView's rows to the browser as an HTML table served with an Excel content type. Both
 * DataTableObter overloads go through DataTableObterLocal, which picks the provider by extension,
 * builds a SELECT against the sheet and fills a new table. The export methods build a fresh
 * unpaged GridView from the caller's columns, bind it, render it into a string and end the
 * response.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

namespace NORNERIO.Util
{
  public class AKExcel
  {
    /// <summary>
    /// Treats the first sheet row as column names; use the six-argument overload with false to read
    /// that row as data.
    /// </summary>
    public static DataTable DataTableObter(string pFullPathExcel, string pSheetNome, string pCamposDoSelect, string pWhere, string pOrderBy)
    {
      return DataTableObterLocal(pFullPathExcel, pSheetNome, pCamposDoSelect, pWhere, pOrderBy, true);
    }

    public static DataTable DataTableObter(string pFullPathExcel, string pSheetNome, string pCamposDoSelect, string pWhere, string pOrderBy, bool pComCabecalho)
    {
      return DataTableObterLocal(pFullPathExcel, pSheetNome, pCamposDoSelect, pWhere, pOrderBy, pComCabecalho);
    }

    private static DataTable DataTableObterLocal(string pFullPathExcel, string pSheetNome, string pCamposDoSelect, string pWhere, string pOrderBy, bool pComCabecalho)
    {
      DataTable qDataTableRetorno;
      // HDR decides whether the provider takes row one as column names or returns it as an
      // ordinary data row.
      string qHDR = pComCabecalho ? "HDR=Yes" : "HDR=No";
      try
      {
        #region Validar extensao do arquivo
        // The comparison is in lower case, so names ending in XLS or XLSX pass. This exception is
        // not an OleDbException, so it leaves unchanged through the rethrow below.
        if (!pFullPathExcel.ToLower().EndsWith("xls") && 
            !pFullPathExcel.ToLower().EndsWith("xlsx")) throw AKException.ExceptionObter(eAKException.EX_FORMATOARQUIVOINVALIDO, "", new string[] { "" });
        #endregion

        #region Conexao
        string qConectionString = string.Empty;
        // A name ending in xlsx ends in x, so only .xls names take the 8.0 branch. IMEX=1 asks the
        // driver to read mixed-type columns as text.
        if (pFullPathExcel.ToLower().EndsWith("xls"))
          qConectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;{1};IMEX=1\";", pFullPathExcel, qHDR);
        else
          qConectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;{1};IMEX=1\";", pFullPathExcel, qHDR);
        #endregion

        #region Select
        StringBuilder qSQL = new StringBuilder();
        // The sheet name gets a trailing $ inside brackets, which is how OLE DB addresses a whole
        // worksheet. For example, fields "*", sheet "Dados" and an empty where and order give
        // SELECT * from [Dados$];. pWhere and pOrderBy must be non-null because their Length is
        // read.
        qSQL.AppendFormat("SELECT {0} from [{1}$]", pCamposDoSelect, pSheetNome);
        if (pWhere.Length > 0) qSQL.AppendFormat(" WHERE {0}", pWhere);
        if (pOrderBy.Length > 0) qSQL.AppendFormat(" ORDER BY {0}", pOrderBy);
        qSQL.Append(";");
        #endregion

        #region Extrair dataTable
        OleDbConnection qConAcess = new OleDbConnection(qConectionString);
        OleDbDataAdapter qDAExcel = new OleDbDataAdapter(qSQL.ToString(), qConAcess);
        qDataTableRetorno = new DataTable();
        // Fill opens the closed connection itself and runs the query, so no explicit Open is
        // needed.
        qDAExcel.Fill(qDataTableRetorno);
        qConAcess.Close();
        #endregion
      }
      catch (OleDbException)
      {
        // Any provider error, such as a missing sheet, an unknown column or an unreadable file, is
        // reported under this single invalid-Excel-format code in place of the provider's own
        // message.
        throw AKException.ExceptionObter(eAKException.EX_FORMATOARQUIVOEXCELINVALIDO, "", new string[] { "" });
      }
      catch (Exception)
      {
        throw;
      }
      return qDataTableRetorno;
    }

    public static void ExportarComDownload(Page pPage, GridView pGridView, Object pClasseDados)
    {
      // A separate grid with paging and sorting off renders every bound row, not just one page of
      // the caller's grid.
      GridView qGridView = new GridView();
      qGridView.AllowPaging = false;
      qGridView.AllowSorting = false;

      pPage.Response.Clear();
      // The short date's slashes become underscores so the suggested file name holds no path
      // separators.
      pPage.Response.AddHeader("content-disposition", "attachment; filename=FileName_" + System.DateTime.Now.ToShortDateString().Replace("/", "_") + ".xls");
      pPage.Response.Charset = string.Empty;
      pPage.Response.ContentType = "application/vnd.ms-excel";
      System.IO.StringWriter stringWrite = new System.IO.StringWriter();
      HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);

      for (int i = 0; i < pGridView.Columns.Count; i++) qGridView.Columns.Add(pGridView.Columns[i]);

      qGridView.DataSource = pClasseDados;
      qGridView.DataBind();
      qGridView.RenderControl(htmlWrite);
      pPage.Response.Write(stringWrite.ToString());
      // Ending the response keeps the rest of the page from writing its own markup after the
      // table.
      pPage.Response.End();
    }

    public void ExportarComDownload1(Page pPage, GridView pGridView, ObjectDataSource pObjectDataSource)
    {
      GridView qGridView = new GridView();

      pPage.Response.Clear();
      pPage.Response.AddHeader("content-disposition", "attachment; filename=FileName_" + System.DateTime.Now.ToShortDateString().Replace("/", "_") + ".xls");
      pPage.Response.Charset = string.Empty;
      pPage.Response.ContentType = "application/vnd.ms-excel";
      System.IO.StringWriter stringWrite = new System.IO.StringWriter();
      HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);

      // The columns and the result of the data source's Select pass through session entries before
      // they are read back into the new grid.
      pPage.Session["ExportGridviewColumns"] = pGridView.Columns;
      pPage.Session["ExportGridViewDataSource"] = pObjectDataSource.Select();

      DataControlFieldCollection dataControlFieldCollection = (DataControlFieldCollection)pPage.Session["ExportGridviewColumns"];

      for (int i = 0; i < dataControlFieldCollection.Count; i++) qGridView.Columns.Add(dataControlFieldCollection[i]);

      qGridView.AllowPaging = false;
      qGridView.AllowSorting = false;
      qGridView.DataSource = pPage.Session["ExportGridViewDataSource"];
      qGridView.DataBind();


      // DataBind has already built the rows, so the data entry can be dropped before rendering.
      // The columns entry stays in session.
      pPage.Session["ExportGridViewDataSource"] = null;

      qGridView.RenderControl(htmlWrite);
      pPage.Response.Write(stringWrite.ToString());
      pPage.Response.End();
    }

  }
}
