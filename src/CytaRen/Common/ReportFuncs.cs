/*
 * Turns report filter values from web pages into calls on the stored-procedure wrappers in SPs,
 * and returns DataTables or DataSets for data-bound controls. Most report groups follow one
 * pattern. A paged method converts ObjectDataSource's startRowIndex and maximumRows into a 1-based
 * page number, replaces null strings with empty strings and runs the procedure. It then reads a
 * row total from the first returned row and stores it in the ObjectDataSourceSelectingEventArgs
 * argument e. A matching count method then returns that stored total, so it depends on the paged
 * method having run first against the same e object. The news alert methods instead pick result
 * sets by index from one multi-table procedure result, and a few lookup methods return a single
 * table with little or no filtering.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Calletor;
using System.Data;
using Artem.Web.UI.Controls;

namespace CytaRen.Common
{
/// <summary>
/// Groups the report queries as methods on a class with no fields, so each call depends only on its
/// arguments; GetReportPlanning_Paged is the only static member. Paired paged and count methods
/// mostly share their filter parameters. The count methods leave out the sort and paging arguments
/// and add nothing of their own.
/// </summary>
public class ReportFuncs
{
	#region Reports

    #region ReportAll

    /// <summary>
    /// Fetches one page of the combined report from SPs.GetReportAllPaged. Page number, null
    /// strings and the total row count are handled here. The filter values go to the procedure as
    /// received, except eDate, which AddDays(0) leaves unchanged. Returns the first table of the
    /// procedure's DataSet and leaves the total in e for GetReportAll_RowCount.
    /// </summary>
    public DataTable GetReportAll_Paged(
        int userID,
        DateTime sDate,
        DateTime eDate,
        bool searchTV,
        bool searchRD,
        bool searchCB,
        bool searchPR,
        bool searchOD,
        string mediaCodes,
        string sectorName,
        string subSectorName,
        string categoryName,
        string advertiserName,
        string brandName,
        string productName,
        string agencyName,
        int sPrice,
        int ePrice,
        bool fa,
        int MediaTypeCode,
        bool searchIN,
        ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
    )
    {
        // Converts the zero-based row offset into the 1-based page number passed to the procedure.
        // With maximumRows 20, startRowIndex 0 gives 1, because 1 > 20 is false, and startRowIndex
        // 40 gives 40 / 20 + 1 = 3. An offset that is not a multiple of the page size is rounded
        // down by integer division: 45 / 20 + 1 = 3. maximumRows must be positive, since 0 makes
        // the condition true for any offset of 0 or more and the division then throws
        // DivideByZeroException.
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        // Each text filter that arrives as null is replaced with an empty string, so the procedure
        // call gets a string for every parameter. Non-null values, including blank ones, pass
        // through as they are.
        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        advertiserName = advertiserName != null ? advertiserName : "";
        brandName = brandName != null ? brandName : "";
        productName = productName != null ? productName : "";
        agencyName = agencyName != null ? agencyName : "";

        // Tables[0] needs the procedure to return at least one result set, otherwise the index
        // throws. The argument order must follow the wrapper's parameter order exactly: many
        // neighbouring parameters share a type, so a swap would compile but filter on the wrong
        // field.
        DataTable dt = SPs.GetReportAllPaged(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, advertiserName, brandName, productName, agencyName, sPrice, ePrice, fa, MediaTypeCode, searchIN)
            .GetDataSet().Tables[0];

        // Starting at 0 means an empty result still writes a definite 0 into e rather than leaving
        // the previous value there.
        int TotalRecords = 0;
        // Only the first row's TotalRecords column is read, and only after Count > 0 confirms that
        // Rows[0] exists. The value goes through Utility.ToInt before it becomes the pager total.
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Count partner of GetReportAll_Paged. Every filter parameter is ignored. The method returns
    /// the TotalRowCount that the paged method wrote into e, so the figure is right only when it
    /// runs after that method with the same event-argument object. A null e throws
    /// NullReferenceException, because the as-cast of an already-typed parameter passes the null
    /// through.
    /// </summary>
    public int GetReportAll_RowCount(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
        string advertiserName, string brandName, string productName, string agencyName, int sPrice,
        int ePrice, bool fa, int MediaTypeCode, bool searchIN, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }

    /// <summary>
    /// Export counterpart of GetReportAll_Paged, with the same page calculation, null handling and
    /// total bookkeeping, but its rows come from SPs.GetReportAllPagedExport.
    /// </summary>
    public DataTable GetReportAll_PagedExport(
        int userID,
        DateTime sDate,
        DateTime eDate,
        bool searchTV,
        bool searchRD,
        bool searchCB,
        bool searchPR,
        bool searchOD,
        string mediaCodes,
        string sectorName,
        string subSectorName,
        string categoryName,
        string advertiserName,
        string brandName,
        string productName,
        string agencyName,
        int sPrice,
        int ePrice,
        bool fa,
        int MediaTypeCode,
        bool searchIN,
        ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
    )
    {
        // The export procedure also receives pageIndex and maximumRows, so the paging values the
        // caller supplies still decide which rows come back.
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        advertiserName = advertiserName != null ? advertiserName : "";
        brandName = brandName != null ? brandName : "";
        productName = productName != null ? productName : "";
        agencyName = agencyName != null ? agencyName : "";

        // The arguments match the paged call in order and value; only the wrapper being called
        // differs.
        DataTable dt = SPs.GetReportAllPagedExport(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, advertiserName, brandName, productName, agencyName, sPrice, ePrice, fa, MediaTypeCode, searchIN)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportAll_PagedExport. Like the other count methods, it runs
    /// no query and ignores every filter argument.
    /// </summary>
    public int GetReportAll_RowCountExport(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
        string advertiserName, string brandName, string productName, string agencyName, int sPrice,
        int ePrice, bool fa, int MediaTypeCode, bool searchIN, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }

    /// <summary>
    /// Runs the count query for the combined report. Unlike the paged method, it takes no
    /// MediaTypeCode and passes none to SPs.GetReportAll_Count. It reads the total from a
    /// CountRecord column instead of TotalRecords, and it still computes and sends the paging
    /// values.
    /// </summary>
    public DataTable GetReportAll_Count(
        int userID,
        DateTime sDate,
        DateTime eDate,
        bool searchTV,
        bool searchRD,
        bool searchCB,
        bool searchPR,
        bool searchOD,
        string mediaCodes,
        string sectorName,
        string subSectorName,
        string categoryName,
        string advertiserName,
        string brandName,
        string productName,
        string agencyName,
        int sPrice,
        int ePrice,
        bool fa,
        bool searchIN,
        ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
    )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        advertiserName = advertiserName != null ? advertiserName : "";
        brandName = brandName != null ? brandName : "";
        productName = productName != null ? productName : "";
        agencyName = agencyName != null ? agencyName : "";

        DataTable dt = SPs.GetReportAll_Count(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, advertiserName, brandName, productName, agencyName, sPrice, ePrice, fa, searchIN)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        // CountRecord is read from row 0 only; when there are no rows, the stored total stays 0.
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total left in e by GetReportAll_Count. Its parameter list is shorter than the
    /// count method's: it has no dates, no sector, sub-sector or category names, and no searchCB.
    /// Every argument except e is ignored, so only e affects the result.
    /// </summary>
    public int GetReportAll_RowCountTotal(int userID, bool searchTV,
        bool searchRD, bool searchPR,
        bool searchOD, string mediaCodes, string advertiserName, string brandName, string productName, string agencyName, int sPrice,
        int ePrice, bool fa, bool searchIN, ObjectDataSourceSelectingEventArgs e
        )
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion

    #region ReportTVCR

    /// <summary>
    /// Fetches one page of the report served by SPs.GetReportCommercialPaged. The filters are
    /// numeric codes rather than names, plus time, duration, position-in-break and price ranges.
    /// Only mediaCodes needs null handling because it is the one string filter. The total is left
    /// in e for GetReportTVCR_RowCount.
    /// </summary>
    public DataTable GetReportTVCR_Paged(
        int userID,
        DateTime sDate,
        DateTime eDate,
        int mediaTypeCode,
        string mediaCodes,
        int programCode,
        int sectorCode,
        int subSectorCode,
        int subSector2Code,
        int categoryCode,
        int advertiserCode,
        int brandCode,
        int productCode,
        int prodVersionCode,
        int agencyCode,
        int sTime,
        int eTime,
        int sDuration,
        int eDuration,
        int posInBreak,
        int sPrice,
        int ePrice,
        bool fa,
        ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
    )
    {
        // This uses the same offset-to-page conversion as the other paged methods: maximumRows 25
        // and startRowIndex 50 give 50 / 25 + 1 = 3.
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        // The int filters pass straight through with no defaulting, so whatever value the caller
        // sends for an unused filter reaches the procedure unchanged. The sTime/eTime and
        // sDuration/eDuration pairs sit next to each other and share a type, so their order here
        // must match the wrapper's.
        DataTable dt = SPs.GetReportCommercialPaged(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            programCode,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sTime,
            eTime,
            sDuration,
            eDuration,
            posInBreak,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        // Here e is used directly instead of through the as-cast seen in the combined report; the
        // effect is the same.
        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Count partner of GetReportTVCR_Paged; it returns the stored total and ignores its filter
    /// parameters.
    /// </summary>
    public int GetReportTVCR_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, int programCode, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
        int brandCode, int productCode, int prodVersionCode, int agencyCode, int sTime, int eTime, int sDuration, int eDuration, int posInBreak,
        int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }


    /// <summary>
    /// Export variant of the same report. It calls SPs.GetReportCommercialExport with the same
    /// arguments as the paged method and records TotalRecords the same way for
    /// GetReportTVCR_RowCountExport.
    /// </summary>
    public DataTable GetReportTVCR_Export(
        int userID,
        DateTime sDate,
        DateTime eDate,
        int mediaTypeCode,
        string mediaCodes,
        int programCode,
        int sectorCode,
        int subSectorCode,
        int subSector2Code,
        int categoryCode,
        int advertiserCode,
        int brandCode,
        int productCode,
        int prodVersionCode,
        int agencyCode,
        int sTime,
        int eTime,
        int sDuration,
        int eDuration,
        int posInBreak,
        int sPrice,
        int ePrice,
        bool fa,
        ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
    )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportCommercialExport(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            programCode,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sTime,
            eTime,
            sDuration,
            eDuration,
            posInBreak,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total written into e by GetReportTVCR_Export.
    /// </summary>
    public int GetReportTVCR_RowCountExport(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
       string mediaCodes, int programCode, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
       int brandCode, int productCode, int prodVersionCode, int agencyCode, int sTime, int eTime, int sDuration, int eDuration, int posInBreak,
       int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Count query via SPs.GetReportCommercialCount. It takes the same arguments as the paged call,
    /// but the total comes from the CountRecord column of the first row.
    /// </summary>
    public DataTable GetReportTVCR_Count(
   int userID,
   DateTime sDate,
   DateTime eDate,
   int mediaTypeCode,
   string mediaCodes,
   int programCode,
   int sectorCode,
   int subSectorCode,
   int subSector2Code,
   int categoryCode,
   int advertiserCode,
   int brandCode,
   int productCode,
   int prodVersionCode,
   int agencyCode,
   int sTime,
   int eTime,
   int sDuration,
   int eDuration,
   int posInBreak,
   int sPrice,
   int ePrice,
   bool fa,
   ObjectDataSourceSelectingEventArgs e,
   string sortColumn, int maximumRows, int startRowIndex
    )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        DataTable dt = SPs.GetReportCommercialCount(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            programCode,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sTime,
            eTime,
            sDuration,
            eDuration,
            posInBreak,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total left in e by GetReportTVCR_Count.
    /// </summary>
    public int GetReportTVCR_RowCountTotal(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, int programCode, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
        int brandCode, int productCode, int prodVersionCode, int agencyCode, int sTime, int eTime, int sDuration, int eDuration, int posInBreak,
        int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion

    #region ReportPress

    /// <summary>
    /// Fetches one page of the report from SPs.GetReportPressPaged. It has no time, duration or
    /// break-position filters. Otherwise it follows the TVCR methods: code filters are passed as
    /// given, mediaCodes defaults to empty, eDate is unchanged, and TotalRecords is stored in e.
    /// </summary>
    public DataTable GetReportPress_Paged(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportPressPaged(userID, pageIndex, maximumRows, sortColumn,
           sDate, eDate.AddDays(0), mediaTypeCode, mediaCodes, sectorCode, subSectorCode, subSector2Code,
           categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, fa)
           .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportPress_Paged; the filter arguments are unused.
    /// </summary>
    public int GetReportPress_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Export variant calling SPs.GetReportPressPagedExport; its argument list and total handling
    /// match GetReportPress_Paged.
    /// </summary>
    public DataTable GetReportPress_Export(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportPressPagedExport(userID, pageIndex, maximumRows, sortColumn,
           sDate, eDate.AddDays(0), mediaTypeCode, mediaCodes, sectorCode, subSectorCode, subSector2Code,
           categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, fa)
           .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportPress_Export.
    /// </summary>
    public int GetReportPress_RowCountExport(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Count query via SPs.GetReportPressCount. It reads CountRecord instead of TotalRecords and
    /// still sends the computed page values.
    /// </summary>
    public DataTable GetReportPress_Count(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportPressCount(userID, pageIndex, maximumRows, sortColumn,
           sDate, eDate.AddDays(0), mediaTypeCode, mediaCodes, sectorCode, subSectorCode, subSector2Code,
           categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, fa)
           .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportPress_Count.
    /// </summary>
    public int GetReportPress_RowCountTotal(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode,
        int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    #endregion

    #region ReportOutdoor
    /// <summary>
    /// Fetches one page of the outdoor report. Besides the code filters it takes size, quality and
    /// typeOfAds, and quality is a second string filter that gets null-to-empty handling. Unlike
    /// the TVCR, press and internet methods, it moves eDate one day later before the call.
    /// </summary>
    public DataTable GetReportOutdoor_Paged(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
        int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        quality = quality != null ? quality : "";

        // eDate.AddDays(1) moves the upper bound forward by exactly one day and keeps its time of
        // day. All three outdoor methods do this, so their paged, export and count calls send the
        // same range.
        DataTable dt = SPs.GetReportOutDoorPaged(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(1), mediaTypeCode, mediaCodes, sectorCode, subSectorCode,
            categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, size, quality, typeOfAds, fa)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportOutdoor_Paged.
    /// </summary>
    public int GetReportOutdoor_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
       int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
       int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Export variant via SPs.GetReportOutDoorPagedExport, with the same day-shifted end date and
    /// the same empty-string defaults.
    /// </summary>
    public DataTable GetReportOutdoor_Export(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
        int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        quality = quality != null ? quality : "";

        DataTable dt = SPs.GetReportOutDoorPagedExport(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(1), mediaTypeCode, mediaCodes, sectorCode, subSectorCode,
            categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, size, quality, typeOfAds, fa)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportOutdoor_Export.
    /// </summary>
    public int GetReportOutdoor_RowCountExport(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
        int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Count query via SPs.GetReportOutDoorCount. It reads CountRecord and still passes the
    /// computed page values.
    /// </summary>
    public DataTable GetReportOutdoor_Count(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
        int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        quality = quality != null ? quality : "";

        DataTable dt = SPs.GetReportOutDoorCount(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(1), mediaTypeCode, mediaCodes, sectorCode, subSectorCode,
            categoryCode, advertiserCode, brandCode, productCode, prodVersionCode, agencyCode, sPrice, ePrice, size, quality, typeOfAds, fa)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportOutdoor_Count.
    /// </summary>
    public int GetReportOutdoor_RowCountTotal(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int brandCode, int productCode, int prodVersionCode, int agencyCode,
        int sPrice, int ePrice, int size, string quality, int typeOfAds, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    #endregion

    #region Newspaper
    #region ReportNews
    /// <summary>
    /// Builds the news report for PDF output. It returns the whole DataSet rather than one table
    /// and touches no pager state. It passes eDate unchanged, whereas GetReportNews adds a day, so
    /// the two methods send different end values for the same input. Both string filters default to
    /// empty.
    /// </summary>
    public DataSet GetReportNews_PDF(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int productCode, int sPrice, int ePrice,
        int sectionCode, int newsTypeCode, string newsMediaType, bool fa)
    {
        mediaCodes = mediaCodes != null ? mediaCodes : "";
        newsMediaType = newsMediaType != null ? newsMediaType : "";

        // The procedure takes newsMediaType, newsTypeCode and sectionCode before the sector codes,
        // which is a different order from this method's own parameters.
        DataSet ds = SPs.GetReportNewsPdf(userID, sDate, eDate, mediaTypeCode, mediaCodes, newsMediaType,
            newsTypeCode, sectionCode, sectorCode, subSectorCode, categoryCode, advertiserCode, productCode, sPrice, ePrice, fa).GetDataSet();
        return ds;
    }
    /// <summary>
    /// Fetches one page of the news report via SPs.GetReportNewsPaged. It advances eDate by one day
    /// and defaults mediaCodes and newsMediaType to empty. TotalRecords from the first row becomes
    /// the pager total that GetReportNews_RowCount reads.
    /// </summary>
    public DataTable GetReportNews(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
        int subSectorCode, int categoryCode, int advertiserCode, int productCode, int sPrice, int ePrice,
        int sectionCode, int newsTypeCode, string newsMediaType, bool fa, ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        newsMediaType = newsMediaType != null ? newsMediaType : "";

        // The arguments are reordered relative to the signature, with newsMediaType, newsTypeCode
        // and sectionCode placed ahead of the sector codes, the same as in the PDF call.
        DataTable dt = SPs.GetReportNewsPaged(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(1), mediaTypeCode, mediaCodes, newsMediaType,
            newsTypeCode, sectionCode, sectorCode, subSectorCode,
            categoryCode, advertiserCode, productCode, sPrice, ePrice, fa)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportNews; the filters are ignored.
    /// </summary>
    public int GetReportNews_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode, string mediaCodes, int sectorCode,
       int subSectorCode, int categoryCode, int advertiserCode, int productCode, int sPrice, int ePrice,
       int sectionCode, int newsTypeCode, string newsMediaType, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }
    #endregion
    #endregion

    /// <summary>
    /// Returns the full DataSet from SPs.GetReportCommercialPdf for one company code and date
    /// range, with no paging, no defaults and no row counting.
    /// </summary>
    public DataSet GetReportCommercialPdf(int CompanyCode, DateTime sDate, DateTime eDate)
    {
        DataSet ds = SPs.GetReportCommercialPdf(CompanyCode, sDate, eDate).GetDataSet();
        return ds;
    }
    /// <summary>
    /// Same shape as GetReportCommercialPdf, using SPs.GetReportNewsAdminPDF; the dates pass
    /// through unchanged.
    /// </summary>
    public DataSet GetReportNewsAdminPdf(int CompanyCode, DateTime sDate, DateTime eDate)
    {
        DataSet ds = SPs.GetReportNewsAdminPDF(CompanyCode, sDate, eDate).GetDataSet();
        return ds;
    }
    #region ReportInternet

    /// <summary>
    /// Fetches one page of the internet report via SPs.GetReportInternetPaged. Its filters match
    /// the press report's. eDate is passed unchanged, and TotalRecords is stored in e for
    /// GetReportInternet_RowCount.
    /// </summary>
    public DataTable GetReportInternet_Paged(
      int userID,
      DateTime sDate,
      DateTime eDate,
      int mediaTypeCode,
      string mediaCodes,
      int sectorCode,
      int subSectorCode,
      int subSector2Code,
      int categoryCode,
      int advertiserCode,
      int brandCode,
      int productCode,
      int prodVersionCode,
      int agencyCode,
      int sPrice,
      int ePrice,
      bool fa,
      ObjectDataSourceSelectingEventArgs e,
      string sortColumn, int maximumRows, int startRowIndex
  )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportInternetPaged(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportInternet_Paged.
    /// </summary>
    public int GetReportInternet_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
        int brandCode, int productCode, int prodVersionCode, int agencyCode,int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Count query via SPs.GetReportInternetCount. Its inputs are identical to the paged call's,
    /// and the total is taken from CountRecord.
    /// </summary>
    public DataTable GetReportInternet_Count(
 int userID,
 DateTime sDate,
 DateTime eDate,
 int mediaTypeCode,
 string mediaCodes,
 int sectorCode,
 int subSectorCode,
 int subSector2Code,
 int categoryCode,
 int advertiserCode,
 int brandCode,
 int productCode,
 int prodVersionCode,
 int agencyCode,
 int sPrice,
 int ePrice,
 bool fa,
 ObjectDataSourceSelectingEventArgs e,
 string sortColumn, int maximumRows, int startRowIndex
  )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        DataTable dt = SPs.GetReportInternetCount(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportInternet_Count.
    /// </summary>
    public int GetReportInternet_RowCountTotal(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
        int brandCode, int productCode, int prodVersionCode, int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }


   /// <summary>
   /// Export variant via SPs.GetReportInternetPagedExport; otherwise the same as
   /// GetReportInternet_Paged.
   /// </summary>
   public DataTable GetReportInternet_Export(
      int userID,
      DateTime sDate,
      DateTime eDate,
      int mediaTypeCode,
      string mediaCodes,
      int sectorCode,
      int subSectorCode,
      int subSector2Code,
      int categoryCode,
      int advertiserCode,
      int brandCode,
      int productCode,
      int prodVersionCode,
      int agencyCode,
      int sPrice,
      int ePrice,
      bool fa,
      ObjectDataSourceSelectingEventArgs e,
      string sortColumn, int maximumRows, int startRowIndex
  )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        DataTable dt = SPs.GetReportInternetPagedExport(
            userID,
            pageIndex,
            maximumRows,
            sortColumn,
            sDate,
            eDate.AddDays(0),
            mediaTypeCode,
            mediaCodes,
            sectorCode,
            subSectorCode,
            subSector2Code,
            categoryCode,
            advertiserCode,
            brandCode,
            productCode,
            prodVersionCode,
            agencyCode,
            sPrice,
            ePrice,
            fa
        ).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportInternet_Export.
    /// </summary>
    public int GetReportInternet_RowCountExport(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
       string mediaCodes, int sectorCode, int subSectorCode, int subSector2Code, int categoryCode, int advertiserCode,
       int brandCode, int productCode, int prodVersionCode, int agencyCode, int sPrice, int ePrice, bool fa, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion

    #region ReportPlanning
    /// <summary>
    /// Returns one page of the planning report and records the total for the pager, which
    /// GetReportPlanning_RowCount returns. The end date is passed as given.
    /// </summary>
    public static DataTable GetReportPlanning_Paged(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";

        // Only the user, paging, date and media filters reach the procedure; this report has no
        // sector, advertiser or price filters.
        DataTable dt = SPs.GetReportPlanningPaged(userID, pageIndex, maximumRows, sortColumn, sDate, eDate,
            mediaTypeCode, mediaCodes).GetDataSet().Tables[0];

        // Unlike the other paged methods, an empty result leaves e.Arguments.TotalRowCount at
        // whatever value it held before instead of writing 0, and GetReportPlanning_RowCount then
        // returns that earlier value.
        if (dt.Rows.Count > 0)
            e.Arguments.TotalRowCount = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        return dt;
    }

    /// <summary>
    /// Count method for GetReportPlanning_Paged.
    /// </summary>
    public int GetReportPlanning_RowCount(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }

    /// <summary>
    /// Export variant of the planning report. Like the paged one, it records TotalRecords for the
    /// pager.
    /// </summary>
    public DataTable GetReportPlanning_Export(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, ObjectDataSourceSelectingEventArgs e, string sortColumn, int maximumRows, int startRowIndex)
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        
        // Calls SPs.GetReportPlanningExport with exactly the arguments the paged method sends.
        DataTable dt = SPs.GetReportPlanningExport(userID, pageIndex, maximumRows, sortColumn, 
            sDate, eDate, mediaTypeCode, mediaCodes).GetDataSet().Tables[0];

        // Starting from 0 means an empty export result does reset the pager total, which
        // GetReportPlanning_Paged does not do.
        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        e.Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the total stored by GetReportPlanning_Export.
    /// </summary>
    public int GetReportPlanning_RowCountExport(int userID, DateTime sDate, DateTime eDate, int mediaTypeCode,
        string mediaCodes, ObjectDataSourceSelectingEventArgs e)
    {
        return e.Arguments.TotalRowCount;
    }
    #endregion
    #region ReportByAmount

    #region ReportCompetition

    /// <summary>
    /// Fetches one page of the competition report. It keeps the combined report's search flags and
    /// name filters but drops the advertiser, product, agency and price filters. brandNames is a
    /// second brand filter next to brandName, and both default to empty. Results come from
    /// SPs.GetReportAllCompetition, with TotalRecords stored for GetReportCompetition_RowCount.
    /// </summary>
    public DataTable GetReportAll_Competition(
       int userID,
       DateTime sDate,
       DateTime eDate,
       bool searchTV,
       bool searchRD,
       bool searchCB,
       bool searchPR,
       bool searchOD,
       string mediaCodes,
       string sectorName,
       string subSectorName,
       string categoryName,
       string brandName,
       int MediaTypeCode,
       bool searchIN,
       string brandNames,
       ObjectDataSourceSelectingEventArgs e,
       string sortColumn, int maximumRows, int startRowIndex
   )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        brandName = brandName != null ? brandName : "";
        brandNames = brandNames != null ? brandNames : "";


        // The graph, insertions and insertions-graph methods use this same call shape and
        // arguments; only the wrapper name differs.
        DataTable dt = SPs.GetReportAllCompetition(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, brandName, MediaTypeCode, searchIN, brandNames)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportAll_Competition, which is its pair despite the
    /// different name prefix.
    /// </summary>
    public int GetReportCompetition_RowCount(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
       string brandName, int MediaTypeCode, bool searchIN, string brandNames, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion

    #region ReportCompetitionGraphic

    /// <summary>
    /// Graph variant of the competition report. It has identical defaults and arguments, calls
    /// SPs.GetReportAllCompetitionGraph, and stores TotalRecords for
    /// GetReportCompetition_RowCountGraph.
    /// </summary>
    public DataTable GetReportAll_CompetitionGraph(
       int userID,
       DateTime sDate,
       DateTime eDate,
       bool searchTV,
       bool searchRD,
       bool searchCB,
       bool searchPR,
       bool searchOD,
       string mediaCodes,
       string sectorName,
       string subSectorName,
       string categoryName,
       string brandName,
       int MediaTypeCode,
       bool searchIN,
       string brandNames,
       ObjectDataSourceSelectingEventArgs e,
       string sortColumn, int maximumRows, int startRowIndex
   )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        brandName = brandName != null ? brandName : "";
        brandNames = brandNames != null ? brandNames : "";


        DataTable dt = SPs.GetReportAllCompetitionGraph(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, brandName, MediaTypeCode, searchIN, brandNames)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportAll_CompetitionGraph.
    /// </summary>
    public int GetReportCompetition_RowCountGraph(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
       string brandName, int MediaTypeCode, bool searchIN, string brandNames, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion
    #region ReportInsertions

    /// <summary>
    /// Insertions report with the competition report's filter set. It calls
    /// SPs.GetReportAllInsertions and stores TotalRecords for GetReportInsertions_RowCount.
    /// </summary>
    public DataTable GetReportAll_Insertions(
      int userID,
      DateTime sDate,
      DateTime eDate,
      bool searchTV,
      bool searchRD,
      bool searchCB,
      bool searchPR,
      bool searchOD,
      string mediaCodes,
      string sectorName,
      string subSectorName,
      string categoryName,
      string brandName,
      int MediaTypeCode,
      bool searchIN,
      string brandNames,
      ObjectDataSourceSelectingEventArgs e,
      string sortColumn, int maximumRows, int startRowIndex
  )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        brandName = brandName != null ? brandName : "";
        brandNames = brandNames != null ? brandNames : "";

        DataTable dt = SPs.GetReportAllInsertions(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, brandName, MediaTypeCode, searchIN, brandNames)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportAll_Insertions.
    /// </summary>
    public int GetReportInsertions_RowCount(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
       string brandName, int MediaTypeCode, bool searchIN, string brandNames, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion
    #region ReportInsertionsGraphic

    /// <summary>
    /// Graph variant of the insertions report via SPs.GetReportAllInsertionsGraph; its inputs and
    /// total handling match GetReportAll_Insertions.
    /// </summary>
    public DataTable GetReportAll_InsertionsGraph(
       int userID,
       DateTime sDate,
       DateTime eDate,
       bool searchTV,
       bool searchRD,
       bool searchCB,
       bool searchPR,
       bool searchOD,
       string mediaCodes,
       string sectorName,
       string subSectorName,
       string categoryName,
       string brandName,
       int MediaTypeCode,
       bool searchIN,
       string brandNames,
       ObjectDataSourceSelectingEventArgs e,
       string sortColumn, int maximumRows, int startRowIndex
   )
    {
        int pageIndex = (startRowIndex + 1 > maximumRows ? (startRowIndex / maximumRows + 1) : 1);

        mediaCodes = mediaCodes != null ? mediaCodes : "";
        sectorName = sectorName != null ? sectorName : "";
        subSectorName = subSectorName != null ? subSectorName : "";
        categoryName = categoryName != null ? categoryName : "";
        brandName = brandName != null ? brandName : "";
        brandNames = brandNames != null ? brandNames : "";


        DataTable dt = SPs.GetReportAllInsertionsGraph(userID, pageIndex, maximumRows, sortColumn,
            sDate, eDate.AddDays(0),
            searchTV, searchRD, searchCB, searchPR, searchOD, mediaCodes, sectorName, subSectorName,
            categoryName, brandName, MediaTypeCode, searchIN, brandNames)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["TotalRecords"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the total stored by GetReportAll_InsertionsGraph.
    /// </summary>
    public int GetReportInsertions_RowCountGraph(int userID, DateTime sDate, DateTime eDate, bool searchTV,
        bool searchRD, bool searchCB, bool searchPR,
        bool searchOD, string mediaCodes, string sectorName, string subSectorName, string categoryName,
       string brandName, int MediaTypeCode, bool searchIN, string brandNames, ObjectDataSourceSelectingEventArgs e)
    {
        return (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount;
    }
    #endregion

    #endregion

    #region NewsReport

    /// <summary>
    /// Returns the first result set of SPs.GetReportNewsAlert for the given code, Date,
    /// Calificacion and Company strings and an optional user id. The strings are passed as
    /// received, including null. The sortColumn, maximumRows and startRowIndex parameters are
    /// accepted but never used, so the whole result set comes back.
    /// </summary>
    public DataTable GetReportAll_NewsAlert(
       string code,
       string Date,
       string Calificacion,
       string Company,
       int? userid,
       ObjectDataSourceSelectingEventArgs e,
       string sortColumn, int maximumRows, int startRowIndex
   )
    {

        // GetReportNewsAlert yields several tables: this method takes index 0,
        // GetReportAll_NewsAlertChart takes index 1 and GetReportAll_NewsAlertDetail takes index
        // 2. Each method runs the procedure again, so showing all three views means three
        // executions.
        DataTable dt = SPs.GetReportNewsAlert(code, Date, Calificacion, Company,userid)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
        {
            // The total column here is named Totalrecord, not TotalRecords or CountRecord as in
            // the media reports, so it must match what this procedure returns.
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);
        }

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Same as GetReportAll_NewsAlert, but it uses SPs.GetReportNewsAlertToday, which takes no user
    /// id. The paging parameters are likewise unused.
    /// </summary>
    public DataTable GetReportAll_NewsAlertToday(
      string code,
      string Date,
      string Calificacion,
      string Company,
      ObjectDataSourceSelectingEventArgs e,
      string sortColumn, int maximumRows, int startRowIndex
  )
    {

        DataTable dt = SPs.GetReportNewsAlertToday(code, Date, Calificacion, Company)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Chart data for the news alert: it runs SPs.GetReportNewsAlert and returns its second table.
    /// It has no event-args parameter, so it writes no pager total. The procedure must return at
    /// least two tables or the index throws.
    /// </summary>
    public DataTable GetReportAll_NewsAlertChart(
      string code,
      string Date,
      string Calificacion,
      string Company,
      int? UserID
   )
    {

        DataTable dt = SPs.GetReportNewsAlert(code, Date, Calificacion, Company, UserID)
            .GetDataSet().Tables[1];

        return dt;
    }
    /// <summary>
    /// Variant of the chart that takes table 1 from SPs.GetReportNewsAlertToday instead.
    /// </summary>
    public DataTable GetReportAll_NewsAlertChartToday(
      string code,
      string Date,
      string Calificacion,
      string Company
   )
    {

        DataTable dt = SPs.GetReportNewsAlertToday(code, Date, Calificacion, Company)
            .GetDataSet().Tables[1];

        return dt;
    }
    /// <summary>
    /// Detail rows for the news alert: table 2 of SPs.GetReportNewsAlert, with the Totalrecord
    /// value of its first row stored in e. The paging arguments are unused.
    /// </summary>
    public DataTable GetReportAll_NewsAlertDetail(
 string code,
 string Date,
 string Calificacion,
 string Company,
    int? UserID,
 ObjectDataSourceSelectingEventArgs e,
 string sortColumn, int maximumRows, int startRowIndex
)
    {

        DataTable dt = SPs.GetReportNewsAlert(code, Date, Calificacion, Company,UserID)
            .GetDataSet().Tables[2];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
        {
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);
        }

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Variant of the detail rows that takes table 2 of SPs.GetReportNewsAlertToday.
    /// </summary>
    public DataTable GetReportAll_NewsAlertDetailToday(
string code,
string Date,
string Calificacion,
string Company,
ObjectDataSourceSelectingEventArgs e,
string sortColumn, int maximumRows, int startRowIndex
)
    {

        DataTable dt = SPs.GetReportNewsAlertToday(code, Date, Calificacion, Company)
            .GetDataSet().Tables[2];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }

    /// <summary>
    /// Returns the same data as GetReportAll_NewsAlertDetailToday: table 2 of
    /// SPs.GetReportNewsAlertToday, with its Totalrecord stored in e. It overloads the
    /// getReport_Comment that takes a NewsID, and the argument list the caller supplies decides
    /// which one runs.
    /// </summary>
    public DataTable getReport_Comment(
       string code,
       string Date,
       string Calificacion,
       string Company,
       ObjectDataSourceSelectingEventArgs e,
       string sortColumn, int maximumRows, int startRowIndex
   )
    {

        DataTable dt = SPs.GetReportNewsAlertToday(code, Date, Calificacion, Company)
            .GetDataSet().Tables[2];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns the first table of SPs.GetReportNewsAlertOnDate for one user, with no paging or
    /// totals.
    /// </summary>
    public DataTable GetReport_NewsAlertOnDate(
       int UserID
   )
    {

        DataTable dt = SPs.GetReportNewsAlertOnDate(UserID)
            .GetDataSet().Tables[0];


        return dt;
    }
    /// <summary>
    /// Filtered news alert list: it passes eleven string filters to
    /// SPs.GetReportNewsAlertAfterFilter and returns table 0. The total comes from CountRecord
    /// here, while the detail method on the same procedure reads Totalrecord from table 2.
    /// </summary>
    public DataTable GetReportAll_NewsAlertAfterFilter(
string Date1,
string Date2,
string mediaTypeName1,
string AdvertiserName1,
string NewsTitle1,
string Calification1,
string TitleNews,
 string Summary,
      string Text,
 string mediaCode,
      string AdvertiserMake,
ObjectDataSourceSelectingEventArgs e,
string sortColumn, int maximumRows, int startRowIndex
)
    {

        DataTable dt = SPs.GetReportNewsAlertAfterFilter(Date1, Date2, mediaTypeName1, AdvertiserName1, NewsTitle1, Calification1, TitleNews, Summary,Text,mediaCode, AdvertiserMake)
            .GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Chart data from table 1 of the same filtered procedure; it writes no total.
    /// </summary>
    public DataTable GetReportAll_NewsAlertChartAfterFilter(
  string Date1,
  string Date2,
  string mediaTypeName,
  string AdvertiserName,
  string NewsTitle,
  string Calification,
  string TitleNews,
string Summary,
     string Text,
 string mediaCode,
     string AdvertiserMake
    )
    {

        DataTable dt = SPs.GetReportNewsAlertAfterFilter(Date1, Date2, mediaTypeName, AdvertiserName, NewsTitle, Calification, TitleNews, Summary, Text,mediaCode,AdvertiserMake)
            .GetDataSet().Tables[1];

        return dt;
    }
    /// <summary>
    /// Detail rows from table 2 of SPs.GetReportNewsAlertAfterFilter, with Totalrecord stored in e.
    /// The three AfterFilter methods each run the procedure separately with the same eleven
    /// filters.
    /// </summary>
    public DataTable GetReportAll_NewsAlertDetailAfterFilter(
 string Date1,
  string Date2,
 string mediaTypeName1,
 string AdvertiserName1,
 string NewsTitle1,
 string Calification1,
 string TitleNews,
 string Summary,
      string Text,
 string mediaCode,
      string AdvertiserMake,
 
 ObjectDataSourceSelectingEventArgs e,
 string sortColumn, int maximumRows, int startRowIndex
)
    {

        DataTable dt = SPs.GetReportNewsAlertAfterFilter(Date1, Date2, mediaTypeName1, AdvertiserName1, NewsTitle1, Calification1, TitleNews, Summary, Text,mediaCode, AdvertiserMake)
            .GetDataSet().Tables[2];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["Totalrecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }


    /// <summary>
    /// Returns table 0 of SPs.GETAdvertiserFORNewsAlert for the given id, unchanged.
    /// </summary>
    public DataTable GETAdvertiserFORNewsAlert(int id)
    {

        DataTable dt = SPs.GETAdvertiserFORNewsAlert(id)
            .GetDataSet().Tables[0];



        return dt;
    }

    /// <summary>
    /// Returns table 0 of SPs.GETMediaTypeNameFORNewsAlert; it takes no filter.
    /// </summary>
    public DataTable GETMediaTypeNameFORNewsAlert()
    {

        DataTable dt = SPs.GETMediaTypeNameFORNewsAlert()
            .GetDataSet().Tables[0];



        return dt;
    }
    /// <summary>
    /// Returns table 0 of SPs.GETMediaNameFORNewsAlert for one MediaTypecode.
    /// </summary>
    public DataTable GETMediaNameFORNewsAlert(int MediaTypecode)
    {

        DataTable dt = SPs.GETMediaNameFORNewsAlert(MediaTypecode)
            .GetDataSet().Tables[0];



        return dt;
    }
    /// <summary>
    /// Comments for one NewsID from SPs.getReportComment, with the CountRecord of the first row
    /// stored in e. The paging arguments are unused.
    /// </summary>
    public DataTable getReport_Comment(string NewsID, ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
   )
    {

        DataTable dt = SPs.getReportComment(NewsID).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Same pattern as the NewsID overload of getReport_Comment, but for
    /// SPs.getReportReadNewsComment keyed by ID.
    /// </summary>
    public DataTable getReportReadNews_Comment(string ID, ObjectDataSourceSelectingEventArgs e,
        string sortColumn, int maximumRows, int startRowIndex
   )
    {

        DataTable dt = SPs.getReportReadNewsComment(ID).GetDataSet().Tables[0];

        int TotalRecords = 0;
        if (dt.Rows.Count > 0)
            TotalRecords = Utility.ToInt(dt.Rows[0]["CountRecord"]);

        (e as ObjectDataSourceSelectingEventArgs).Arguments.TotalRowCount = TotalRecords;

        return dt;
    }
    /// <summary>
    /// Returns table 0 of SPs.GetReportAllUser. GetReportAllRoles runs the same procedure and takes
    /// table 1, so each of the two methods executes it once.
    /// </summary>
    public DataTable GetReportAllUser()
    {

        DataTable dt = SPs.GetReportAllUser()
            .GetDataSet().Tables[0];



        return dt;
    }
    /// <summary>
    /// Returns table 1 of SPs.GetReportAllUser, which needs the procedure to produce at least two
    /// result sets.
    /// </summary>
    public DataTable GetReportAllRoles()
    {

        DataTable dt = SPs.GetReportAllUser()
            .GetDataSet().Tables[1];

        return dt;
    }
    /// <summary>
    /// Converts SiteUserID with Convert.ToInt32 before calling SPs.GetLogedInUsersRole. A null
    /// string becomes 0, non-numeric text throws FormatException, and values outside the int range
    /// throw OverflowException.
    /// </summary>
    public DataTable GetUserIDAndRolle(string SiteUserID)
    {

        DataTable dt = SPs.GetLogedInUsersRole(Convert.ToInt32(SiteUserID))
            .GetDataSet().Tables[0];

        return dt;
    }

    /// <summary>
    /// Returns table 0 of SPs.GetReportBrandPeople for the given id, with no paging or totals.
    /// </summary>
    public DataTable GetReportBrandPeople(int id)
    {

        DataTable dt = SPs.GetReportBrandPeople(id)
            .GetDataSet().Tables[0];

        return dt;
    }


    #endregion
	#endregion
}
}
