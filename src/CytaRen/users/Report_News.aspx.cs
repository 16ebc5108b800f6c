using System;
using System.Data;
using System.Web.UI.WebControls;
using CytaRen.Common;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CytaRen.Users
{
/// <summary>
/// The news report of report-news-filter.aspx: the chosen news rows, paged, and a plain PDF of all of them.
/// The filter's query string is read again on every request.
/// </summary>
public partial class Report_News : Calletor.BasePage
{
    protected RadGrid radGrid;
    protected ObjectDataSource objDS;

    /// <summary>
    /// Fills the grid's data source from the filter's query string (dates with "_" for "/"); the media codes
    /// come from Session["SearchMediaCodes_News"] unless "mc" (all media) is set.
    /// </summary>
    protected void radGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        foreach (Parameter p in objDS.SelectParameters)
            if (p.Name != "userID" && p.Name != "mediaCodes") p.DefaultValue = Convert.ToString(GetFilterValue(p.Name));
        objDS.SelectParameters["userID"].DefaultValue = AppUser.CurrUserID.ToString();
        objDS.SelectParameters["mediaCodes"].DefaultValue = MediaCodes();
        radGrid.DataSourceID = "objDS";
    }

    string MediaCodes()
    {
        bool mediaCheckedAll = Utility.ToBool(Utility.GetRequestedVal("mc", "false"));
        return !mediaCheckedAll ? Convert.ToString(Session["SearchMediaCodes_News"]) : "";
    }

    /// <summary>
    /// The filter's value for a select parameter, by its query-string name.
    /// </summary>
    object GetFilterValue(string name)
    {
        switch (name)
        {
            case "sDate": return Utility.ToDateTime(Utility.GetRequestedVal("sd", "01_01_2000").Replace("_", "/"));
            case "eDate": return Utility.ToDateTime(Utility.GetRequestedVal("ed", "01_01_2000").Replace("_", "/"));
            case "mediaTypeCode": return Utility.ToInt(Utility.GetRequestedVal("mtc", "0"));
            case "sectorCode": return Utility.ToInt(Utility.GetRequestedVal("s", "0"));
            case "subSectorCode": return Utility.ToInt(Utility.GetRequestedVal("ss", "0"));
            case "categoryCode": return Utility.ToInt(Utility.GetRequestedVal("cc", "0"));
            case "advertiserCode": return Utility.ToInt(Utility.GetRequestedVal("adv", "0"));
            case "productCode": return Utility.ToInt(Utility.GetRequestedVal("prod", "0"));
            case "sPrice": return Utility.ToInt(Utility.GetRequestedVal("sp", "0"));
            case "ePrice": return Utility.ToInt(Utility.GetRequestedVal("ep", "0"));
            case "sectionCode": return Utility.ToInt(Utility.GetRequestedVal("sc", "0"));
            case "newsTypeCode": return Utility.ToInt(Utility.GetRequestedVal("ntc", "0"));
            case "newsMediaType": return Utility.GetRequestedVal("nmt", "");
            case "fa": return Utility.ToBool(Utility.GetRequestedVal("fa", "0"));
        }
        return null;
    }

    /// <summary>
    /// The grid page size limits each select; the select method gets the event args as "e".
    /// </summary>
    protected void ObjDS_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        if (!e.ExecutingSelectCount)
        {
            e.Arguments.MaximumRows = radGrid.PageSize;
            e.InputParameters.Add("e", e);
        }
    }

    /// <summary>
    /// Sends the chosen rows as a PDF: one table row per news item (date, media, title, section, product).
    /// </summary>
    protected void btnPdf_Clicked(object sender, EventArgs e)
    {
        DataTable dt = new ReportFuncs().GetReportNews_PDF(AppUser.CurrUserID, (DateTime)GetFilterValue("sDate"), (DateTime)GetFilterValue("eDate"),
            (int)GetFilterValue("mediaTypeCode"), MediaCodes(), (int)GetFilterValue("sectorCode"), (int)GetFilterValue("subSectorCode"),
            (int)GetFilterValue("categoryCode"), (int)GetFilterValue("advertiserCode"), (int)GetFilterValue("productCode"), (int)GetFilterValue("sPrice"),
            (int)GetFilterValue("ePrice"), (int)GetFilterValue("sectionCode"), (int)GetFilterValue("newsTypeCode"), (string)GetFilterValue("newsMediaType"),
            (bool)GetFilterValue("fa")).Tables[0];
        string[] cols = { "RFDate", "MediaName", "NewsTitle", "SectionName", "ProductName" };

        Response.Clear();
        Response.ContentType = "application/pdf";
        Response.AddHeader("content-disposition", "attachment;filename=CytaRen-NewsReport.pdf");
        Document pdfDoc = new Document(PageSize.A4.Rotate());
        PdfWriter.GetInstance(pdfDoc, Response.OutputStream);
        pdfDoc.Open();
        PdfPTable table = new PdfPTable(cols.Length);
        foreach (string col in cols) table.AddCell(col);
        foreach (DataRow dr in dt.Rows)
            foreach (string col in cols)
                table.AddCell(col == "RFDate" ? Utility.ToDateTime(dr[col]).ToShortDateString() : Convert.ToString(dr[col]));
        pdfDoc.Add(table);
        pdfDoc.Close();
        Response.End();
    }
}
}
