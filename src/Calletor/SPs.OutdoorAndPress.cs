/*
 * Builds SubSonic StoredProcedure objects for a family of outdoor and press report procedures in
 * the dbo schema, one static factory per procedure. Every factory follows the same path: it
 * creates the StoredProcedure against the "Calletor" provider, appends one typed parameter per
 * method argument in a fixed order, and returns it without executing it. Nothing is shared between
 * calls, and each call yields a fresh command. The outdoor factories share most of their filter
 * arguments, so one filter set can feed the list, map, paged, count and export variants. The press
 * factory replaces the outdoor-only filters with its own.
 */
namespace Calletor{
    using System;
    using System.Data;
    using SubSonic;
    public partial class SPs {
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_OutDoor Procedure
        /// </summary>
        public static StoredProcedure GetReportOutDoor(Nullable<int> UserID, string ReportColumns, Nullable<byte> CountryID, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> ProgramCode, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> SubSector2Code, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> STime, Nullable<int> ETime, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<int> Size, string Quality, Nullable<int> TypeOfAds, Nullable<bool> Fa)
        {
            // Nothing is executed here. The caller runs the returned StoredProcedure, so
            // connection use and disposal belong to the caller. The provider name "Calletor" must
            // match a SubSonic provider in configuration, or the lookup fails before any parameter
            // is added.
            StoredProcedure sp = new StoredProcedure("GetReport_OutDoor", DataService.GetInstance("Calletor"), "dbo");
            // Arguments go onto the command unchanged. Nothing here validates or defaults them, so
            // any required filter or range rule has to be enforced by the procedure. For every
            // Int32 parameter the trailing 0 and 10 are the numeric sizing handed to SubSonic. Ten
            // digits covers Int32's largest value, 2,147,483,647.
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // ReportColumns, like every string argument in this file, is sent as
            // DbType.AnsiString, which is a non-Unicode type. Both trailing arguments are null, so
            // no size is set. The string is not parsed or checked on this side.
            sp.Command.AddParameter("@ReportColumns", ReportColumns, DbType.AnsiString, null, null);
            // CountryID is the only byte-typed parameter. Its sizing of 3 digits matches the byte
            // maximum of 255. A larger value cannot arrive here because the argument is already a
            // Nullable<byte>.
            sp.Command.AddParameter("@CountryID", CountryID, DbType.Byte, 0, 3);
            // SDate and EDate are added as two independent DateTime parameters with no ordering
            // check, so a start later than the end is forwarded as it is.
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            // MediaCodes is a single string beside the integer MediaTypeCode. Any format inside it
            // is defined by the procedure, not by this method.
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
            // STime and ETime are plain integers rather than DateTime values. Like the other
            // start/end pairs, they are forwarded without comparing one against the other.
            sp.Command.AddParameter("@STime", STime, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ETime", ETime, DbType.Int32, 0, 10);
            // SPrice and EPrice are Int32, so only whole-number bounds can be passed. A caller
            // holding fractional prices must round them before calling.
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            // Fa is the only Boolean parameter. It uses null sizing like the string and date
            // parameters.
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            // The command is returned fully parameterised. Adding or removing an argument here
            // also changes the public signature that every caller compiles against.
            return sp;
        }
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_OutDoor_Map Procedure
        /// </summary>
        public static StoredProcedure GetReportOutDoorMap(Nullable<int> UserID, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<int> Size, string Quality, Nullable<int> TypeOfAds, Nullable<bool> Fa)
        {
            // The map variant takes 19 arguments against the list variant's 25. It drops
            // ReportColumns, CountryID, ProgramCode, SubSector2Code, STime and ETime, and keeps
            // the remaining parameters in the same relative order.
            StoredProcedure sp = new StoredProcedure("GetReport_OutDoor_Map", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            // SubSector2Code is absent from this sequence, so the map filter can narrow by sector
            // and sub-sector only to the first sub-level.
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            // Fa again closes the list, which keeps the tail identical to the list variant:
            // SPrice, EPrice, Size, Quality, TypeOfAds, Fa.
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_OutDoor_Paged Procedure
        /// </summary>
        public static StoredProcedure GetReportOutDoorPaged(Nullable<int> UserID, Nullable<int> Page, Nullable<int> PageSize, string sortColumn, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<int> Size, string Quality, Nullable<int> TypeOfAds, Nullable<bool> Fa)
        {
            // The paged variant is the map's 19 arguments plus Page, PageSize and sortColumn,
            // inserted right after UserID, for 22 in total.
            StoredProcedure sp = new StoredProcedure("GetReport_OutDoor_Paged", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // Page and PageSize are forwarded with no check that they are positive. A zero or
            // negative value reaches the procedure as is.
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            // sortColumn is a free-form string passed through unchanged. Which column names are
            // accepted is decided by the procedure.
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_OutDoor_Count Procedure
        /// </summary>
        public static StoredProcedure GetReportOutDoorCount(Nullable<int> UserID, Nullable<int> Page, Nullable<int> PageSize, string sortColumn, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<int> Size, string Quality, Nullable<int> TypeOfAds, Nullable<bool> Fa)
        {
            // The count variant takes exactly the same 22 arguments in the same order as the paged
            // variant. A caller can therefore pass one identical filter set to both and get
            // matching results.
            StoredProcedure sp = new StoredProcedure("GetReport_OutDoor_Count", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // Page, PageSize and sortColumn are still added here, even though only the procedure
            // name differs from the paged variant.
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            // The filter parameters from here on must stay in step with the paged and export
            // variants. Otherwise a count and the page it describes could be built from different
            // filters.
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_OutDoor_PagedExport Procedure
        /// </summary>
        public static StoredProcedure GetReportOutDoorPagedExport(Nullable<int> UserID, Nullable<int> Page, Nullable<int> PageSize, string sortColumn, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<int> Size, string Quality, Nullable<int> TypeOfAds, Nullable<bool> Fa)
        {
            // The export variant repeats the paged variant's 22-argument list and differs only in
            // the procedure it names. A filter added to the paged variant needs adding to the
            // count and export variants as well.
            StoredProcedure sp = new StoredProcedure("GetReport_OutDoor_PagedExport", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // Page and PageSize are forwarded here exactly as in the paged variant.
            sp.Command.AddParameter("@Page", Page, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@PageSize", PageSize, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@sortColumn", sortColumn, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Size", Size, DbType.Int32, 0, 10);
            // Quality stays an AnsiString with no size set, the same as in the other outdoor
            // variants.
            sp.Command.AddParameter("@Quality", Quality, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TypeOfAds", TypeOfAds, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            return sp;
        }
        
        /// <summary>
        /// Creates an object wrapper for the GetReport_Press Procedure
        /// </summary>
        public static StoredProcedure GetReportPress(Nullable<int> UserID, string ReportColumns, Nullable<byte> CountryID, Nullable<DateTime> SDate, Nullable<DateTime> EDate, Nullable<int> MediaTypeCode, string MediaCodes, Nullable<int> ProgramCode, Nullable<int> SectorCode, Nullable<int> SubSectorCode, Nullable<int> SubSector2Code, Nullable<int> CategoryCode, Nullable<int> AdvertiserCode, Nullable<int> BrandCode, Nullable<int> ProductCode, Nullable<int> ProdVersionCode, Nullable<int> AgencyCode, Nullable<int> STime, Nullable<int> ETime, Nullable<int> SCol, Nullable<int> ECol, Nullable<int> ColorCode, Nullable<int> PageNumber, Nullable<int> SInch, Nullable<int> EInch, Nullable<int> SPrice, Nullable<int> EPrice, Nullable<bool> Fa)
        {
            // The press variant keeps the list variant's first 19 parameters, from UserID through
            // ETime. It then adds SCol, ECol, ColorCode, PageNumber, SInch and EInch, and ends
            // with SPrice, EPrice and Fa, for 28 in total. Size, Quality and TypeOfAds are not
            // part of it.
            StoredProcedure sp = new StoredProcedure("GetReport_Press", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            // ReportColumns and CountryID appear only in this factory and the plain outdoor one,
            // not in the map, paged, count or export variants.
            sp.Command.AddParameter("@ReportColumns", ReportColumns, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@CountryID", CountryID, DbType.Byte, 0, 3);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@MediaTypeCode", MediaTypeCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@MediaCodes", MediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@ProgramCode", ProgramCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SectorCode", SectorCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@SubSectorCode", SubSectorCode, DbType.Int32, 0, 10);
            // SubSector2Code is present here as in the plain outdoor factory, so both non-paged
            // reports filter one sector level deeper than the map and paged variants.
            sp.Command.AddParameter("@SubSector2Code", SubSector2Code, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@CategoryCode", CategoryCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AdvertiserCode", AdvertiserCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@BrandCode", BrandCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProductCode", ProductCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ProdVersionCode", ProdVersionCode, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@AgencyCode", AgencyCode, DbType.Int32, 0, 10);
            // STime and ETime are integers here too, and their order is not checked before
            // sending.
            sp.Command.AddParameter("@STime", STime, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ETime", ETime, DbType.Int32, 0, 10);
            // SCol and ECol form another start/end pair of integers, forwarded without comparison.
            sp.Command.AddParameter("@SCol", SCol, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@ECol", ECol, DbType.Int32, 0, 10);
            // ColorCode is a single integer code rather than a range, unlike the paired bounds
            // around it.
            sp.Command.AddParameter("@ColorCode", ColorCode, DbType.Int32, 0, 10);
            // PageNumber is a separate argument from the Page used by the paged outdoor factories.
            // The two should not be confused when wiring callers.
            sp.Command.AddParameter("@PageNumber", PageNumber, DbType.Int32, 0, 10);
            // SInch and EInch are Int32, so the inch bounds can only be whole numbers.
            sp.Command.AddParameter("@SInch", SInch, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EInch", EInch, DbType.Int32, 0, 10);
            // SPrice and EPrice follow the column and inch pairs here, whereas the outdoor
            // factories place them before Size.
            sp.Command.AddParameter("@SPrice", SPrice, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@EPrice", EPrice, DbType.Int32, 0, 10);
            // Fa is last, matching the position it has in every other factory in this class.
            sp.Command.AddParameter("@Fa", Fa, DbType.Boolean, null, null);
            // The finished command is returned unexecuted, like every factory in this class.
            return sp;
        }
    }
}
