using System;
using System.Data;
using System.Web.UI.WebControls;
using CytaRen.Common;
using Telerik.Web.UI;
using OfficeOpenXml;

namespace CytaRen.Users
{
/// <summary>
/// The planning report of report-outdoor-filter.aspx's planning mode (media type 10): the planning rows
/// (carriers, billboard types) of the chosen avenues, paged, and their Excel export.
/// </summary>
public partial class Report_OutdoorPlanning : Calletor.BasePage
{
    protected RadGrid radGrid;
    protected ObjectDataSource objDS, objDSExport;

    /// <summary>
    /// Fills the data source's parameters from the filter's query string (dates with "_" for "/"); the chosen
    /// avenues come from Session["SearchMediaCodes_outdoor"].
    /// </summary>
    void SetParameters(ObjectDataSource ods)
    {
        ods.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
        ods.SelectParameters["sDate"].DefaultValue = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
        ods.SelectParameters["eDate"].DefaultValue = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
        ods.SelectParameters["mediaTypeCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("mtc", "0")).ToString();
        ods.SelectParameters["mediaCodes"].DefaultValue = Convert.ToString(Session["SearchMediaCodes_outdoor"]);
    }

    protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        SetParameters(objDS);
        radGrid.DataSourceID = "objDS";
    }

    /// <summary>
    /// The grid page size limits each select; the select methods get the event args as "e".
    /// </summary>
    protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        if (!e.ExecutingSelectCount)
        {
            e.Arguments.MaximumRows = radGrid.PageSize;
            e.InputParameters.Add("e", e);
        }
    }

    protected void ObjDS_SelectingExport(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        if (!e.ExecutingSelectCount)
        {
            e.Arguments.MaximumRows = 1;
            e.InputParameters.Add("e", e);
        }
    }

    /// <summary>
    /// Sends every planning row of the chosen avenues as an Excel sheet, without the TotalRecords column.
    /// </summary>
    protected void btnExport_Clicked(object sender, EventArgs e)
    {
        SetParameters(objDSExport);
        DataView dv = (DataView)objDSExport.Select();
        dv.Table.Columns.Remove("TotalRecords");
        DataTable tbl = dv.ToTable();
        using (ExcelPackage pck = new ExcelPackage())
        {
            ExcelWorksheet wss = pck.Workbook.Worksheets.Add("CytaRen-PlanningReport");
            wss.Cells["A1"].LoadFromDataTable(tbl, true);
            wss.DefaultColWidth = 20;
            wss.Cells[1, 1, 1, tbl.Columns.Count].Style.Font.Bold = true;
            Response.Clear();
            Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-PlanningReport.xlsx");
            Response.BinaryWrite(pck.GetAsByteArray());
            Response.End();
        }
    }
}
}
