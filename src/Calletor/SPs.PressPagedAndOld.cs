/*
 * Builds SubSonic StoredProcedure commands for a set of report and user-listing procedures in the
 * dbo schema, with one static factory method per procedure. Each method creates a StoredProcedure
 * through the "Calletor" data service, attaches every argument as a typed "@"-prefixed parameter
 * and returns the object unexecuted. The caller decides how to run it and read the results. No
 * method keeps state between calls, and every call yields a new object. The three press methods
 * share one parameter list and differ only in the procedure they name, while the Old methods carry
 * their own wider filter sets.
 */
#region Namespaces.

using System;
using System.Data;
using SubSonic;
using System.Data.Common;

#endregion

namespace Calletor {
    public partial class SPs {
        
        
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure GetReportPressPaged(int? UserID, int? Page, int? PageSize, string sortColumn, DateTime? SDate, DateTime? EDate, int? MediaTypeCode, string MediaCodes, int? SectorCode, int? SubSectorCode, int? SubSector2Code, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? SPrice, int? EPrice, bool? Fa)
		{
			// "Calletor" selects the SubSonic provider by name and "dbo" is the schema. Both must
			// match the configured provider and the database, or the call fails when executed, not
			// when built.
			StoredProcedure sp = new StoredProcedure("GetReport_Press_Paged", DataService.GetInstance("Calletor"), "dbo");
			// Each C# argument is passed through as the parameter value with no checks or defaults
			// here, so any range rule, such as Page being positive, is left to the procedure. The
			// 0, 10 pair goes with every Int32 parameter in this file; 10 is the digit count of
			// Int32.MaxValue, 2147483647.
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Page",Page,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32, 0, 10);
			// sortColumn is a free-form string typed as AnsiString, which maps to a non-Unicode
			// parameter, so characters outside the database code page can be altered on the way
			// in.
			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString, null, null);
			// SDate and EDate are sent as separate DateTime values; nothing here requires SDate to
			// precede EDate, so an inverted range reaches the procedure unchanged.
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32, 0, 10);
			// MediaCodes has a plural name but is a single string, so any list of codes has to be
			// packed into one value by the caller; its format is not checked here.
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			// The sector, category, advertiser, brand, product, version and agency codes are
			// independent Int32 filters; this method does not check that, for example, a
			// SubSectorCode belongs to the given SectorCode.
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			// SPrice and EPrice travel as a pair of Int32 values, like the dates, again with no
			// ordering check before the call.
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			// Fa is the only Boolean here and, like every other argument, is nullable, so a caller
			// can pass null for any filter it does not set.
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			// The command is returned without being run; executing it belongs to the caller.
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure GetReportPressPagedExport(int? UserID, int? Page, int? PageSize, string sortColumn, DateTime? SDate, DateTime? EDate, int? MediaTypeCode, string MediaCodes, int? SectorCode, int? SubSectorCode, int? SubSector2Code, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? SPrice, int? EPrice, bool? Fa)
		{
			// Same twenty arguments, types and parameter order as GetReportPressPaged; only the
			// procedure name differs, so a change to one press procedure's signature has to be
			// mirrored in all three press builders to keep them interchangeable for callers.
			StoredProcedure sp = new StoredProcedure("GetReport_Press_PagedExport", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Page",Page,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure GetReportPressCount(int? UserID, int? Page, int? PageSize, string sortColumn, DateTime? SDate, DateTime? EDate, int? MediaTypeCode, string MediaCodes, int? SectorCode, int? SubSectorCode, int? SubSector2Code, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? SPrice, int? EPrice, bool? Fa)
		{
			// The count builder also receives Page, PageSize and sortColumn and forwards them, so
			// callers can reuse the exact argument values of the paged query; whether the
			// procedure uses them is decided in the database.
			StoredProcedure sp = new StoredProcedure("GetReport_Press_Count", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Page",Page,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure GetSiteUsersPaged(int? Page, int? PageSize, int? CompanyCode)
		{
			// Only three integers are sent here, the page pair and CompanyCode, all with the same
			// Int32 settings as the report builders.
			StoredProcedure sp = new StoredProcedure("GetSiteUsers_Paged", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@Page",Page,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CompanyCode",CompanyCode,DbType.Int32, 0, 10);
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure OldGetReportAll(int? UserID, byte? CountryID, DateTime? SDate, DateTime? EDate, bool? SearchFromTV, bool? SearchFromRD, bool? SearchFromCB, bool? SearchFromPR, bool? SearchFromOD, string MediaCodes, int? SectorCode, int? SubSectorCode, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? STime, int? ETime, int? SPrice, int? EPrice, bool? Fa)
		{
			// This combined report has no MediaTypeCode; instead it sends five separate Boolean
			// flags, SearchFromTV through SearchFromOD. Each flag is forwarded independently, so
			// any combination, including all false or all null, reaches the procedure as given.
			StoredProcedure sp = new StoredProcedure("OLD_GetReport_All", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			// CountryID is the only Byte parameter type in the file and is sent with 0, 3; 3 is
			// the digit count of Byte.MaxValue, 255, and the byte? argument type already limits
			// the value to 0 through 255.
			sp.Command.AddParameter("@CountryID",CountryID,DbType.Byte, 0, 3);
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@SearchFromTV",SearchFromTV,DbType.Boolean, null, null);
			sp.Command.AddParameter("@SearchFromRD",SearchFromRD,DbType.Boolean, null, null);
			sp.Command.AddParameter("@SearchFromCB",SearchFromCB,DbType.Boolean, null, null);
			sp.Command.AddParameter("@SearchFromPR",SearchFromPR,DbType.Boolean, null, null);
			sp.Command.AddParameter("@SearchFromOD",SearchFromOD,DbType.Boolean, null, null);
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			// STime and ETime appear only in the Old builders and, like the price pair, are plain
			// Int32 values with no unit or ordering enforced in this code.
			sp.Command.AddParameter("@STime",STime,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ETime",ETime,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure OldGetReportCommercial(int? UserID, string ReportColumns, byte? CountryID, DateTime? SDate, DateTime? EDate, int? MediaTypeCode, string MediaCodes, int? ProgramCode, int? SectorCode, int? SubSectorCode, int? SubSector2Code, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? STime, int? ETime, int? SDuration, int? EDuration, int? PosInBreak, int? SPrice, int? EPrice, bool? Fa)
		{
			// Compared with the press builders, this one drops Page, PageSize and sortColumn and
			// adds ReportColumns, CountryID, ProgramCode, the STime/ETime pair, an
			// SDuration/EDuration pair and PosInBreak, for twenty-five arguments in all.
			StoredProcedure sp = new StoredProcedure("OLD_GetReport_Commercial", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			// ReportColumns is one AnsiString, so whatever column selection the procedure expects
			// must be packed into a single string by the caller.
			sp.Command.AddParameter("@ReportColumns",ReportColumns,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@CountryID",CountryID,DbType.Byte, 0, 3);
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@STime",STime,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ETime",ETime,DbType.Int32, 0, 10);
			// SDuration, EDuration and PosInBreak are specific to this builder;
			// OldGetReportOutDoor has no counterparts for them.
			sp.Command.AddParameter("@SDuration",SDuration,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EDuration",EDuration,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@PosInBreak",PosInBreak,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			return sp;
        }
		
		/// <summary>
		/// Creates a StoredProcedure object.
		/// </summary>
        public static StoredProcedure OldGetReportOutDoor(int? UserID, string ReportColumns, byte? CountryID, DateTime? SDate, DateTime? EDate, int? MediaTypeCode, string MediaCodes, int? ProgramCode, int? SectorCode, int? SubSectorCode, int? SubSector2Code, int? CategoryCode, int? AdvertiserCode, int? BrandCode, int? ProductCode, int? ProdVersionCode, int? AgencyCode, int? STime, int? ETime, int? SPrice, int? EPrice, int? Size, string Quality, int? TypeOfAds, bool? Fa)
		{
			// Shares its first nineteen arguments, UserID through ETime, with
			// OldGetReportCommercial in the same order. It then sends the price pair, followed by
			// Size, Quality and TypeOfAds in place of the duration and break-position parameters,
			// and ends with Fa, again twenty-five in all.
			StoredProcedure sp = new StoredProcedure("OLD_GetReport_OutDoor", DataService.GetInstance("Calletor"), "dbo");
			sp.Command.AddParameter("@UserID",UserID,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ReportColumns",ReportColumns,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@CountryID",CountryID,DbType.Byte, 0, 3);
			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime, null, null);
			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@STime",STime,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@ETime",ETime,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Size",Size,DbType.Int32, 0, 10);
			// Quality is a string rather than a code and is sent as AnsiString like the other text
			// parameters, while Size and TypeOfAds around it are Int32.
			sp.Command.AddParameter("@Quality",Quality,DbType.AnsiString, null, null);
			sp.Command.AddParameter("@TypeOfAds",TypeOfAds,DbType.Int32, 0, 10);
			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean, null, null);
			// As in every builder here, the object goes back unexecuted, tied to the data service
			// looked up by name when it was constructed.
			return sp;
        }
	}
}
