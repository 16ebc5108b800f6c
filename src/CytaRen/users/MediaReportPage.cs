using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CytaRen.Common;
using Telerik.Web.UI;
using OfficeOpenXml;

namespace CytaRen.Users
{
/// <summary>
/// Base of the internet and outdoor reports: the summary per media type, then the paged rows of the chosen
/// type and their Excel export. The filter's query string is read again on every request.
/// </summary>
public abstract class MediaReportPage : Calletor.BasePage
{
    /// <summary>The media, as it names the Excel file; in lower case it names the session's media codes.</summary>
    protected abstract string Media { get; }

    protected RadGrid radGridAll, radGrid;
    protected ObjectDataSource objDSAll, objDS, objDSExport;
    protected HtmlGenericControl InnerDIVTOP, InnerDIV;

    /// <summary>
    /// Fills the data source's parameters from the filter's query string (dates with "_" for "/"); the media
    /// codes come from Session["SearchMediaCodes_" + media] unless "mc" (all media) is set.
    /// </summary>
    protected virtual void SetParameters(ObjectDataSource ods)
    {
        bool mediaCheckedAll = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
        ods.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
        ods.SelectParameters["sDate"].DefaultValue = Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/");
        ods.SelectParameters["eDate"].DefaultValue = Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/");
        ods.SelectParameters["mediaTypeCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("mtc", "0")).ToString();
        ods.SelectParameters["mediaCodes"].DefaultValue = !mediaCheckedAll ? Convert.ToString(Session["SearchMediaCodes_" + Media.ToLowerInvariant()]) : "";
        ods.SelectParameters["sectorCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("s", "0")).ToString();
        ods.SelectParameters["subSectorCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("ss", "0")).ToString();
        ods.SelectParameters["categoryCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("cc", "0")).ToString();
        ods.SelectParameters["advertiserCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("adv", "0")).ToString();
        ods.SelectParameters["brandCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("brnd", "0")).ToString();
        ods.SelectParameters["productCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("prod", "0")).ToString();
        ods.SelectParameters["prodVersionCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("ver", "0")).ToString();
        ods.SelectParameters["agencyCode"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("agn", "0")).ToString();
        ods.SelectParameters["sPrice"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("sp", "0")).ToString();
        ods.SelectParameters["ePrice"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("ep", "0")).ToString();
        ods.SelectParameters["fa"].DefaultValue = Utility.ToBool(Utility.GetRequestedVal("fa", "0")).ToString();
    }

    protected void radGridAll_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        SetParameters(objDSAll);
        radGridAll.DataSourceID = "objDSAll";
    }

    /// <summary>
    /// Opens the rows of the media type that was clicked (none for a zero count); its code is kept in
    /// Session["mtc"] for the export.
    /// </summary>
    protected void radGridAll_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "GetDetail")
        {
            int mtc = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["MediaType"].ToString());
            int count = Utility.ToInt(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["CountRecord"].ToString());
            if (count == 0) return;
            Session["mtc"] = mtc;
            Inngrid();
            radGridAll.Visible = false;
            InnerDIV.Style.Add("display", "block");
            InnerDIVTOP.Visible = true;
        }
    }

    /// <summary>
    /// Points the detail grid at the media type in Session["mtc"] and shows only the columns named in "cols".
    /// </summary>
    void Inngrid()
    {
        SetParameters(objDS);
        objDS.SelectParameters["mediaTypeCode"].DefaultValue = Convert.ToString(Session["mtc"]);
        string cols = Utility.GetRequestedVal("cols", "");
        if (cols != "")
            foreach (GridColumn column in radGrid.Columns) column.Visible = Array.Exists(cols.Split(','), c => c.Trim() == column.UniqueName);
        radGrid.DataSourceID = "objDS";
    }

    /// <summary>
    /// The grid page size limits each detail select; the select methods get the event args as "e".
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

    protected void lnlBack_Clicked(object sender, EventArgs e)
    {
        InnerDIV.Style.Add("display", "none");
        InnerDIVTOP.Visible = false;
        radGridAll.Visible = true;
    }

    /// <summary>
    /// Sends every row of the opened media type as an Excel sheet, without the TotalRecords column.
    /// </summary>
    protected void btnExport_Clicked(object sender, EventArgs e)
    {
        SetParameters(objDSExport);
        objDSExport.SelectParameters["mediaTypeCode"].DefaultValue = Convert.ToString(Session["mtc"]);
        DataView dv = (DataView)objDSExport.Select();
        dv.Table.Columns.Remove("TotalRecords");
        DumpExcel(dv.ToTable());
    }

    private void DumpExcel(DataTable tbl)
    {
        using (ExcelPackage pck = new ExcelPackage())
        {
            ExcelWorksheet wss = pck.Workbook.Worksheets.Add("CytaRen-" + Media + "Report");
            wss.Cells["A1"].LoadFromDataTable(tbl, true);
            wss.DefaultColWidth = 20;
            wss.Cells[1, 1, 1, tbl.Columns.Count].Style.Font.Bold = true;
            Response.Clear();
            Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            Response.AddHeader("content-disposition", "attachment;  filename=CytaRen-" + Media + "Report.xlsx");
            Response.BinaryWrite(pck.GetAsByteArray());
            Response.End();
        }
    }
}
}
