/*
 * Builds SubSonic StoredProcedure wrappers for the commercial and news report procedures on the
 * "Calletor" data service. Each method creates a new command object, binds every argument to a
 * named "@" parameter with a fixed DbType, and returns the object without executing it, so the
 * caller decides how to run it and read results. Four methods share one commercial filter set: a
 * column-driven variant, a paged variant, an export variant and a count variant. The two news
 * methods share a smaller news filter set, one paged and one without paging arguments.
 */
using System;
using System.Data;
using SubSonic;

namespace Calletor{
	public partial class SPs{

        /// <summary>
        /// Creates an object wrapper for the GetReport_Commercial Procedure.
        /// </summary>
		public static StoredProcedure GetReportCommercial(System.Nullable<int> UserID,string ReportColumns,System.Nullable<byte> CountryID,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,System.Nullable<int> ProgramCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> SubSector2Code,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> BrandCode,System.Nullable<int> ProductCode,System.Nullable<int> ProdVersionCode,System.Nullable<int> AgencyCode,System.Nullable<int> STime
,System.Nullable<int> ETime,System.Nullable<int> SDuration,System.Nullable<int> EDuration,System.Nullable<int> PosInBreak,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // Each call makes a fresh wrapper tied to the provider registered as "Calletor" and to
		    // the "dbo" schema, so no command state is shared between calls or callers. The
		    // procedure name must match the database object exactly; a mismatch surfaces only when
		    // the caller executes the returned object.
		    StoredProcedure sp=new StoredProcedure("GetReport_Commercial", DataService.GetInstance("Calletor"), "dbo");
   			// The trailing pair on each Int32 parameter is 0 and 10, ten being the digit count of
   			// the largest Int32 value (2147483647); the same pattern appears throughout the file.
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			// AnsiString sends the text as a non-Unicode value, so characters outside the server's
   			// code page may not arrive unchanged. String and DateTime parameters pass null for
   			// both trailing size values rather than fixed numbers.
   			sp.Command.AddParameter("@ReportColumns",ReportColumns,DbType.AnsiString,null,null);
   			// CountryID is the only Byte parameter in the file, and its pair 0 and 3 follows the
   			// same digit-count pattern (255 has three digits); a value above 255 cannot reach here
   			// because the argument is typed as byte.
   			sp.Command.AddParameter("@CountryID",CountryID,DbType.Byte,0,3);
   			// Nullable arguments are handed over as object, so an empty Nullable arrives as a null
   			// reference and it is up to SubSonic and the procedure how an absent filter is
   			// treated.
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@STime",STime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ETime",ETime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SDuration",SDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EDuration",EDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PosInBreak",PosInBreak,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,10);
   			// Fa is the only Boolean parameter and appears last in every wrapper in this file,
   			// which keeps the six signatures ending the same way.
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    // Returned unexecuted; the caller chooses how to run it, for example reading rows or a
		    // single value, and owns any resulting reader or connection use.
		    return sp;
		}


        /// <summary>
        /// Creates an object wrapper for the GetReport_Commercial_Paged Procedure.
        /// </summary>
		public static StoredProcedure GetReportCommercialPaged(System.Nullable<int> UserID,System.Nullable<int> Page,System.Nullable<int> PageSize,string sortColumn,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,System.Nullable<int> ProgramCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> SubSector2Code,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> BrandCode,System.Nullable<int> ProductCode,System.Nullable<int> ProdVersionCode,System.Nullable<int> AgencyCode,System.Nullable<int> STime
,System.Nullable<int> ETime,System.Nullable<int> SDuration,System.Nullable<int> EDuration,System.Nullable<int> PosInBreak,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // Same filter set as GetReportCommercial from SDate onward, but CountryID and
		    // ReportColumns are dropped and the three paging arguments take their place after
		    // UserID.
		    StoredProcedure sp=new StoredProcedure("GetReport_Commercial_Paged", DataService.GetInstance("Calletor"), "dbo");
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			// Page and PageSize are passed through unchecked; zero, negative or null values go to
   			// the procedure as given, and any paging arithmetic happens on the server.
   			sp.Command.AddParameter("@Page",Page,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32,0,10);
   			// sortColumn is sent as text with no validation here, so whatever the caller supplies
   			// reaches the procedure unchanged.
   			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@STime",STime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ETime",ETime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SDuration",SDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EDuration",EDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PosInBreak",PosInBreak,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    // A caller that shows a paged grid would normally pair this result with
		    // GetReportCommercialCount, which takes an identical argument list so the same values
		    // can be passed to both.
		    return sp;
		}


        /// <summary>
        /// Creates an object wrapper for the GetReport_Commercial_PagedExport Procedure.
        /// </summary>
		public static StoredProcedure GetReportCommercialExport(System.Nullable<int> UserID,System.Nullable<int> Page,System.Nullable<int> PageSize,string sortColumn,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,System.Nullable<int> ProgramCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> SubSector2Code,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> BrandCode,System.Nullable<int> ProductCode,System.Nullable<int> ProdVersionCode,System.Nullable<int> AgencyCode,System.Nullable<int> STime
,System.Nullable<int> ETime,System.Nullable<int> SDuration,System.Nullable<int> EDuration,System.Nullable<int> PosInBreak,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // The C# method name drops "Paged" but the procedure it targets is
		    // GetReport_Commercial_PagedExport; searching the database for the method name will
		    // not find it.
		    StoredProcedure sp=new StoredProcedure("GetReport_Commercial_PagedExport", DataService.GetInstance("Calletor"), "dbo");
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			sp.Command.AddParameter("@Page",Page,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32,0,10);
   			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@STime",STime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ETime",ETime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SDuration",SDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EDuration",EDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PosInBreak",PosInBreak,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    // Apart from the procedure name, the parameter list and types here match
		    // GetReportCommercialPaged line for line, so a change to one filter must be repeated
		    // in each commercial wrapper to keep them aligned.
		    return sp;
		}


        /// <summary>
        /// Creates an object wrapper for the GetReport_Commercial_Count Procedure.
        /// </summary>
		public static StoredProcedure GetReportCommercialCount(System.Nullable<int> UserID,System.Nullable<int> Page,System.Nullable<int> PageSize,string sortColumn,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,System.Nullable<int> ProgramCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> SubSector2Code,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> BrandCode,System.Nullable<int> ProductCode,System.Nullable<int> ProdVersionCode,System.Nullable<int> AgencyCode,System.Nullable<int> STime
,System.Nullable<int> ETime,System.Nullable<int> SDuration,System.Nullable<int> EDuration,System.Nullable<int> PosInBreak,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // Targets GetReport_Commercial_Count with the full paged argument list, paging and
		    // sort included, so callers can reuse one set of values for both the page and its
		    // total.
		    StoredProcedure sp=new StoredProcedure("GetReport_Commercial_Count", DataService.GetInstance("Calletor"), "dbo");
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			// Page, PageSize and sortColumn are bound here even though the procedure name suggests
   			// a total; they are sent exactly as for the paged call.
   			sp.Command.AddParameter("@Page",Page,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32,0,10);
   			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@ProgramCode",ProgramCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSector2Code",SubSector2Code,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@BrandCode",BrandCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProdVersionCode",ProdVersionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AgencyCode",AgencyCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@STime",STime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ETime",ETime,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SDuration",SDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EDuration",EDuration,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PosInBreak",PosInBreak,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    // The returned wrapper is not run here; reading the count is left to the caller, for
		    // instance as a scalar.
		    return sp;
		}


        /// <summary>
        /// Creates an object wrapper for the GetReport_News_Paged Procedure.
        /// </summary>
		public static StoredProcedure GetReportNewsPaged(System.Nullable<int> UserID,System.Nullable<int> Page,System.Nullable<int> PageSize,string sortColumn,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,string NewsMediaType,System.Nullable<int> NewsTypeCode,System.Nullable<int> SectionCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> ProductCode,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // News variant of the paged report: it keeps UserID, paging, sort, date range, media
		    // and price arguments but swaps the commercial program, brand, version, agency, time,
		    // duration and break-position filters for news-specific ones.
		    StoredProcedure sp=new StoredProcedure("GetReport_News_Paged", DataService.GetInstance("Calletor"), "dbo");
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			sp.Command.AddParameter("@Page",Page,DbType.Int32,0,10);
   			sp.Command.AddParameter("@PageSize",PageSize,DbType.Int32,0,10);
   			sp.Command.AddParameter("@sortColumn",sortColumn,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			// NewsMediaType is text, not an integer code, and like the other strings it is sent as
   			// AnsiString with no size limits.
   			sp.Command.AddParameter("@NewsMediaType",NewsMediaType,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@NewsTypeCode",NewsTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectionCode",SectionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			// The price range keeps the same 0 and 10 pair as the commercial wrappers.
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,10);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,10);
   			// Fa keeps its last position here as well, so the news and commercial parameter lists
   			// still end alike.
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    return sp;
		}


        /// <summary>
        /// Creates an object wrapper for the GetReport_News_PDF Procedure.
        /// </summary>
		public static StoredProcedure GetReportNewsPdf(System.Nullable<int> UserID,System.Nullable<System.DateTime> SDate,System.Nullable<System.DateTime> EDate,System.Nullable<int> MediaTypeCode,string MediaCodes
,string NewsMediaType,System.Nullable<int> NewsTypeCode,System.Nullable<int> SectionCode,System.Nullable<int> SectorCode,System.Nullable<int> SubSectorCode,System.Nullable<int> CategoryCode,System.Nullable<int> AdvertiserCode,System.Nullable<int> ProductCode,System.Nullable<int> SPrice,System.Nullable<int> EPrice,System.Nullable<bool> Fa)
{
		    // Same news filters as GetReportNewsPaged with Page, PageSize and sortColumn removed,
		    // so the procedure receives no paging or sort input from this wrapper.
		    StoredProcedure sp=new StoredProcedure("GetReport_News_PDF", DataService.GetInstance("Calletor"), "dbo");
   			sp.Command.AddParameter("@UserID",UserID,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SDate",SDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@EDate",EDate,DbType.DateTime,null,null);
   			sp.Command.AddParameter("@MediaTypeCode",MediaTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@MediaCodes",MediaCodes,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@NewsMediaType",NewsMediaType,DbType.AnsiString,null,null);
   			sp.Command.AddParameter("@NewsTypeCode",NewsTypeCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectionCode",SectionCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SectorCode",SectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@SubSectorCode",SubSectorCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@CategoryCode",CategoryCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@AdvertiserCode",AdvertiserCode,DbType.Int32,0,10);
   			sp.Command.AddParameter("@ProductCode",ProductCode,DbType.Int32,0,10);
   			// SPrice and EPrice here pass 20 rather than 10 as the last size value, unlike every
   			// other Int32 parameter in this file; the argument is still a Nullable int.
   			sp.Command.AddParameter("@SPrice",SPrice,DbType.Int32,0,20);
   			sp.Command.AddParameter("@EPrice",EPrice,DbType.Int32,0,20);
   			sp.Command.AddParameter("@Fa",Fa,DbType.Boolean,null,null);

		    // As with the other wrappers, the object is returned unexecuted and each call builds a
		    // new one.
		    return sp;
		}


	}
}
