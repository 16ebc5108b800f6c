using System;
using System.Data;
using SubSonic;

namespace Calletor{
    /// <summary>
    /// A collection of strongly-typed wrapper classes that encapsulate calls to Stored 
    /// Procedures to ensure compile time validity.
    /// </summary>
    public partial class SPs{

        /// <summary>
        /// Creates an object wrapper for the OLD_GetReport_OutDoor_Map Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ReportColumns">This parameter expects a value of type System.String.</param>
        /// <param name="CountryID">This parameter expects a value of type System.Nullable`1[System.Byte].</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="MediaCodes">This parameter expects a value of type System.String.</param>
        /// <param name="ProgramCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSector2Code">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="BrandCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProdVersionCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AgencyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="STime">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ETime">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Size">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Quality">This parameter expects a value of type System.String.</param>
        /// <param name="TypeOfAds">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Fa">This parameter expects a value of type System.Nullable`1[System.Boolean].</param>
        public static SubSonic.StoredProcedure OldGetReportOutDoorMap(System.Nullable<int> UserID, string ReportColumns, System.Nullable<byte> CountryID, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeCode, string MediaCodes, System.Nullable<int> ProgramCode, System.Nullable<int> SectorCode, System.Nullable<int> SubSectorCode, System.Nullable<int> SubSector2Code, System.Nullable<int> CategoryCode, System.Nullable<int> AdvertiserCode, System.Nullable<int> BrandCode, System.Nullable<int> ProductCode, System.Nullable<int> ProdVersionCode, System.Nullable<int> AgencyCode, System.Nullable<int> STime, System.Nullable<int> ETime, System.Nullable<int> SPrice, System.Nullable<int> EPrice, System.Nullable<int> Size, string Quality, System.Nullable<int> TypeOfAds, System.Nullable<bool> Fa){
            // Every wrapper in this class resolves the "Calletor" provider and the dbo schema;
            // changing either here affects only this procedure.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("OLD_GetReport_OutDoor_Map", DataService.GetInstance("Calletor"), "dbo");
            // Parameter names must match the stored procedure's declared names exactly, since each
            // value is bound by its "@" name.
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // ReportColumns and MediaCodes are passed as single AnsiString values; any list inside
            // them is parsed by the procedure, not here.
            sp.Command.AddParameter("@ReportColumns", ReportColumns, DbType.AnsiString, null, null);
            // CountryID is a byte here, while DeleteAllMediaByDateBetween takes the country as
            // Int32.
            sp.Command.AddParameter("@CountryID", CountryID, DbType.Byte, 0, 3);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@ProgramCode", ProgramCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            // STime/ETime, SPrice/EPrice and the other S/E pairs are start and end bounds sent as
            // separate values; no ordering between them is enforced here.
            sp.Command.AddParameter("@STime", STime, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ETime", ETime, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            // Fa is a nullable bool, so callers can send true, false or no value.
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the OLD_GetReport_Press Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ReportColumns">This parameter expects a value of type System.String.</param>
        /// <param name="CountryID">This parameter expects a value of type System.Nullable`1[System.Byte].</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="MediaCodes">This parameter expects a value of type System.String.</param>
        /// <param name="ProgramCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSector2Code">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="BrandCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProdVersionCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AgencyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="STime">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ETime">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SCol">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ECol">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ColorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="PageNumber">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SInch">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EInch">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Fa">This parameter expects a value of type System.Nullable`1[System.Boolean].</param>
        public static SubSonic.StoredProcedure OldGetReportPress(System.Nullable<int> UserID, string ReportColumns, System.Nullable<byte> CountryID, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeCode, string MediaCodes, System.Nullable<int> ProgramCode, System.Nullable<int> SectorCode, System.Nullable<int> SubSectorCode, System.Nullable<int> SubSector2Code, System.Nullable<int> CategoryCode, System.Nullable<int> AdvertiserCode, System.Nullable<int> BrandCode, System.Nullable<int> ProductCode, System.Nullable<int> ProdVersionCode, System.Nullable<int> AgencyCode, System.Nullable<int> STime, System.Nullable<int> ETime, System.Nullable<int> SCol, System.Nullable<int> ECol, System.Nullable<int> ColorCode, System.Nullable<int> PageNumber, System.Nullable<int> SInch, System.Nullable<int> EInch, System.Nullable<int> SPrice, System.Nullable<int> EPrice, System.Nullable<bool> Fa){
            // Takes the same leading filters as the outdoor map report, but swaps Size, Quality
            // and TypeOfAds for column, color, page and inch filters.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("OLD_GetReport_Press", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ReportColumns", ReportColumns, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@CountryID", CountryID, DbType.Byte, 0, 3);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@ProgramCode", ProgramCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@STime", STime, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ETime", ETime, DbType.Int32, 0, 10);
            // SCol/ECol and SInch/EInch are start and end bounds, each passed as a separate Int32.
            sp.Command.AddParameter("@SCol", SCol, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ECol", ECol, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ColorCode", ColorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageNumber", PageNumber, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SInch", SInch, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EInch", EInch, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the sp_GetReportFilterLookupTables Procedure.
        /// </summary>
        /// <param name="uid">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        public static SubSonic.StoredProcedure SpGetReportFilterLookupTables(System.Nullable<int> uid){
            // uid is the only input, so the filter lists returned depend on the user alone and not
            // on any report filters.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("sp_GetReportFilterLookupTables", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@uid", uid, DbType.Int32, 0, 10);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the GetReport_NewCommercial_PDF Procedure.
        /// </summary>
        /// <param name="CompanyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        public static SubSonic.StoredProcedure GetReportCommercialPdf(System.Nullable<int> CompanyCode, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate){
            // The method name drops the "New" found in the procedure name
            // GetReport_NewCommercial_PDF; search by the procedure name when tracing calls.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetReport_NewCommercial_PDF", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@CompanyCode", CompanyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the GetReport_NewsAdmin_PDF Procedure.
        /// </summary>
        /// <param name="CompanyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        public static SubSonic.StoredProcedure GetReportNewsAdminPDF(System.Nullable<int> CompanyCode, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate){
            // Same three inputs as the commercial PDF report, so both PDF reports can be driven
            // from one company code and date range.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetReport_NewsAdmin_PDF", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@CompanyCode", CompanyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            return sp;
        }
       
        /// <summary>
        /// Creates an object wrapper for the DeleteAllMediaByDateBetween Procedure.
        /// </summary>
        /// <param name="countryID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ConditionAllDelete">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        public static SubSonic.StoredProcedure DeleteAllMediaByDateBetween(System.Nullable<int> countryID, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeID, System.Nullable<int> ConditionAllDelete){
            // Builds, but does not run, the bulk delete for one country, date range and media
            // type; ConditionAllDelete is passed through unchanged for the procedure to interpret.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("DeleteAllMediaByDateBetween", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@countryID", countryID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            // The procedure's parameter is named @MediaType, while the method argument is
            // MediaTypeID; the name string here must match the procedure, not the argument.
            sp.Command.AddParameter("@MediaType", MediaTypeID, DbType.Int32, 0, 0);
            sp.Command.AddParameter("@ConditionAllDelete", ConditionAllDelete, DbType.Int32, 0, 0);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the deleteNewsAlert Procedure.
        /// </summary>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        public static SubSonic.StoredProcedure deleteNewsAlert(System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate){
            // Builds the bulk delete of news alerts between SDate and EDate; nothing is deleted
            // until the caller executes the returned object.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("deleteNewsAlert", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            return sp;
        }
        /// <summary>
        /// Creates an object wrapper for the AdminChangePassword Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.String.</param>
        /// <param name="CurrentPassword">This parameter expects a value of type System.String.</param>
        /// <param name="NewPassword">This parameter expects a value of type System.String.</param>
        public static SubSonic.StoredProcedure AdminChangePassword(string UserID, string CurrentPassword, string NewPassword)
        {
            // Builds the password change call; the current and new passwords are handed to the
            // procedure as given, and no check is made here.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("AdminChangePassword", DataService.GetInstance("Calletor"), "dbo");
            // All three values go as DbType.String (Unicode), unlike the report filters in this
            // class, which go as AnsiString.
            sp.Command.AddParameter("@UserID", UserID, DbType.String, 0, 100);
            sp.Command.AddParameter("@CurrentPassword", CurrentPassword, DbType.String, 0, 100);
            sp.Command.AddParameter("@NewPassword", NewPassword, DbType.String, 0, 100);
            return sp;
        }
        /// <summary>
        /// Creates an object wrapper for the EditContactUsContent Procedure.
        /// </summary>        
        /// <param name="Content">This parameter expects a value of type System.String.</param>
        public static SubSonic.StoredProcedure AdminChangeContactUS(string Content)
        {
            // Note that the procedure name, EditContactUsContent, differs from this method's name.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("EditContactUsContent", DataService.GetInstance("Calletor"), "dbo");            
            // Content goes as a Unicode string with the same length settings as the password
            // fields above.
            sp.Command.AddParameter("@Content", Content, DbType.String, 0, 100);
            return sp;
        }
        /// <summary>
        /// Creates an object wrapper for the GetReport_Internet_Paged Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Page">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="PageSize">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="sortColumn">This parameter expects a value of type System.String.</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="MediaCodes">This parameter expects a value of type System.String.</param>
        /// <param name="SectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSector2Code">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="BrandCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProdVersionCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AgencyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Fa">This parameter expects a value of type System.Nullable`1[System.Boolean].</param>
        public static SubSonic.StoredProcedure GetReportInternetPaged(System.Nullable<int> UserID, System.Nullable<int> Page, System.Nullable<int> PageSize, string sortColumn, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeCode, string MediaCodes, System.Nullable<int> SectorCode, System.Nullable<int> SubSectorCode, System.Nullable<int> SubSector2Code, System.Nullable<int> CategoryCode, System.Nullable<int> AdvertiserCode, System.Nullable<int> BrandCode, System.Nullable<int> ProductCode, System.Nullable<int> ProdVersionCode, System.Nullable<int> AgencyCode, System.Nullable<int> SPrice, System.Nullable<int> EPrice, System.Nullable<bool> Fa){
            // Unlike the outdoor and press reports, the internet reports take no CountryID,
            // ProgramCode or time bounds, but add paging and sorting.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetReport_Internet_Paged", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // Page and PageSize are passed through unchanged; no range check is made here, so zero
            // or negative values reach the procedure.
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            // sortColumn is sent as a value parameter, not spliced into SQL text here.
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the GetReport_Internet_PagedExport Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Page">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="PageSize">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="sortColumn">This parameter expects a value of type System.String.</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="MediaCodes">This parameter expects a value of type System.String.</param>
        /// <param name="SectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSector2Code">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="BrandCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProdVersionCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AgencyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Fa">This parameter expects a value of type System.Nullable`1[System.Boolean].</param>
        public static SubSonic.StoredProcedure GetReportInternetPagedExport(System.Nullable<int> UserID, System.Nullable<int> Page, System.Nullable<int> PageSize, string sortColumn, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeCode, string MediaCodes, System.Nullable<int> SectorCode, System.Nullable<int> SubSectorCode, System.Nullable<int> SubSector2Code, System.Nullable<int> CategoryCode, System.Nullable<int> AdvertiserCode, System.Nullable<int> BrandCode, System.Nullable<int> ProductCode, System.Nullable<int> ProdVersionCode, System.Nullable<int> AgencyCode, System.Nullable<int> SPrice, System.Nullable<int> EPrice, System.Nullable<bool> Fa){
            // Takes exactly the same parameters as GetReportInternetPaged, so one set of filter
            // values can drive both the on-screen page and the export.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetReport_Internet_PagedExport", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }

        /// <summary>
        /// Creates an object wrapper for the GetReport_Internet_Count Procedure.
        /// </summary>
        /// <param name="UserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Page">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="PageSize">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="sortColumn">This parameter expects a value of type System.String.</param>
        /// <param name="SDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="EDate">This parameter expects a value of type System.Nullable`1[System.DateTime].</param>
        /// <param name="MediaTypeCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="MediaCodes">This parameter expects a value of type System.String.</param>
        /// <param name="SectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSectorCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SubSector2Code">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="BrandCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProdVersionCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AgencyCode">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="SPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="EPrice">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="Fa">This parameter expects a value of type System.Nullable`1[System.Boolean].</param>
        public static SubSonic.StoredProcedure GetReportInternetCount(System.Nullable<int> UserID, System.Nullable<int> Page, System.Nullable<int> PageSize, string sortColumn, System.Nullable<System.DateTime> SDate, System.Nullable<System.DateTime> EDate, System.Nullable<int> MediaTypeCode, string MediaCodes, System.Nullable<int> SectorCode, System.Nullable<int> SubSectorCode, System.Nullable<int> SubSector2Code, System.Nullable<int> CategoryCode, System.Nullable<int> AdvertiserCode, System.Nullable<int> BrandCode, System.Nullable<int> ProductCode, System.Nullable<int> ProdVersionCode, System.Nullable<int> AgencyCode, System.Nullable<int> SPrice, System.Nullable<int> EPrice, System.Nullable<bool> Fa){
            // Takes the same parameters as the paged call, including Page, PageSize and
            // sortColumn, so callers can reuse one argument list to get the total for the pager.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetReport_Internet_Count", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }
        /// <summary>
        /// Creates an object wrapper for the GetVideosAudios_Category Procedure.
        /// </summary>
        /// <param name="MediaType">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="CategoryID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="sDate">This parameter expects a value of type System.DateTime.</param>
        /// <param name="eDate">This parameter expects a value of type System.DateTime.</param>
        public static SubSonic.StoredProcedure GetVideosAudiosCategory(System.Nullable<int> MediaType, System.Nullable<int> CategoryID, DateTime sDate, DateTime eDate)
        {
            // Looks up video and audio clips for one media type and category within the given
            // dates.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetVideosAudios_Category", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@MediaType", MediaType, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryID", CategoryID, DbType.Int32, 0, 10);
            // sDate and eDate are plain DateTime, not nullable like the dates elsewhere in this
            // class, so this lookup always sends a concrete date range and cannot leave it open.
            sp.Command.AddParameter("@SDate", sDate, DbType.DateTime, 0, 10);
            sp.Command.AddParameter("@EDate", eDate, DbType.DateTime, 0, 10);
            return sp;
        }
         /// <summary>
        /// Creates an object wrapper for the GetVideosAudios_Advertiser Procedure.
        /// </summary>
        /// <param name="MediaType">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="AdvertiserID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
       public static SubSonic.StoredProcedure GetVideosAudiosAdvertiser(System.Nullable<int> MediaType, System.Nullable<int> AdvertiserID)
        {
            // Unlike the category lookup, this one takes no date range; it is keyed only on media
            // type and advertiser.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetVideosAudios_Advertiser", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@MediaType", MediaType, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserID", AdvertiserID, DbType.Int32, 0, 10);
            return sp;
        }
         /// <summary>
        /// Creates an object wrapper for the GetVideosAudios_Product Procedure.
        /// </summary>
        /// <param name="MediaType">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        /// <param name="ProductID">This parameter expects a value of type System.Nullable`1[System.Int32].</param>
        public static SubSonic.StoredProcedure GetVideosAudiosProduct(System.Nullable<int> MediaType, System.Nullable<int> ProductID)
        {
            // Like the advertiser lookup, this takes no date range; it is keyed only on media type
            // and product.
            SubSonic.StoredProcedure sp = new SubSonic.StoredProcedure("GetVideosAudios_Product", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@MediaType", MediaType, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductID", ProductID, DbType.Int32, 0, 10);
            return sp;
        }
    }
}
