/*
 * Builds SubSonic StoredProcedure commands for news-alert reports, ratings, comments, people
 * names, user roles and company lookups. Each method creates a new StoredProcedure on the data
 * provider named "Calletor", adds named parameters and returns it without running it, so the
 * caller decides how to execute it and read the results. No state is shared between methods, and
 * each call builds a fresh command. Parameters are bound by their name strings, which must match
 * the names the database procedure declares; the C# argument names and order do not have to match.
 */
using System;
using System.Data;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor {
    public partial class SPs {
        /// <summary>
        /// Every argument is turned from null into an empty string before binding, so the procedure
        /// always receives all four values and never a database NULL.
        /// </summary>
        public static StoredProcedure GetReportNewsAlertToday(string code, string Date, string calificacion, string Company) {
            // The procedure name, the provider instance and the "dbo" schema are fixed here;
            // nothing reaches the database until the caller executes the returned object.
            StoredProcedure sp = new StoredProcedure("getReport_NewsAlertToday", DataService.GetInstance("Calletor"), "dbo");
            if (code == null) code = "";
            if (Date == null) Date = "";
            if (calificacion == null) calificacion = "";
            if (Company == null) Company = "";
            // All four values go as DbType.AnsiString (non-Unicode text), so the date is sent as a
            // string in whatever format the caller built, not as a DateTime.
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@calificacion", calificacion, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            return sp;
        }

        /// <summary>
        /// Only Date and Calificacion are turned from null into empty strings here; code and
        /// Company are bound as given, and UserID is an Int32 that may be null.
        /// </summary>
        public static StoredProcedure GetReportNewsAlert(string code, string Date, string Calificacion, string Company, int? UserID) {
            // Unlike GetReportNewsAlertToday, this builds GetReport_news_alert and adds a fifth
            // value that identifies the user.
            StoredProcedure sp = new StoredProcedure("GetReport_news_alert", DataService.GetInstance("Calletor"), "dbo");
            if (Date == null) { Date = ""; }
            if (Calificacion == null) { Calificacion = ""; }
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Calificacion", Calificacion, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            // UserID is the only Int32 in this method, and its two trailing arguments are 0, 0,
            // where every other nullable Int32 parameter in this class passes 0, 10.
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 0);
            return sp;
        }

        /// <summary>
        /// UserID is an int but is bound as DbType.AnsiString, so the procedure receives it as
        /// text.
        /// </summary>
        public static StoredProcedure GetReportNewsAlertOnDate(int UserID) {
            StoredProcedure sp = new StoredProcedure("GetReport_NewsAlertOnDate", DataService.GetInstance("Calletor"), "dbo");
            // Because the argument is a non-nullable int, a caller must always supply a user and
            // there is no null case to handle.
            sp.Command.AddParameter("@UserID", UserID, DbType.AnsiString, null, null);
            return sp;
        }
        /// <summary>
        /// Calls GetReport_NewsAlert_count. Six filters are turned from null into empty strings,
        /// while SDate, EDate, TitleNews, Summary and Text are bound as given.
        /// </summary>
        public static StoredProcedure GetReportNewsAlertAfterFilter(string SDate, string EDate, string mediaTypeName, string AdvertiserName, string NewsTitle, string Calification, string TitleNews, string Summary, string Text, string mediaCodes, string AdvertiserMake) {
            StoredProcedure sp = new StoredProcedure("GetReport_NewsAlert_count", DataService.GetInstance("Calletor"), "dbo");
            if (NewsTitle == null) NewsTitle = "";
            if (AdvertiserName == null) AdvertiserName = "";
            if (Calification == null) Calification = "";
            if (mediaTypeName == null) mediaTypeName = "";
            if (mediaCodes == null) mediaCodes = "";
            if (AdvertiserMake == null) AdvertiserMake = "";
            // The start and end dates are sent as text here, unlike
            // GetInformationOfNewsAlertByCompany, which binds DateTime? values as DbType.DateTime.
            sp.Command.AddParameter("@SDate", SDate, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.AnsiString, null, null);
            // The C# argument NewsTitle is bound to the parameter @Title, and the separate
            // TitleNews argument goes to @TitleNews, so the two must not be swapped.
            sp.Command.AddParameter("@Title", NewsTitle, DbType.AnsiString, null, null);
            // The binding order differs from the signature order, for example AdvertiserName is
            // the fourth argument but the fourth parameter added. Callers passing arguments by
            // position must follow the signature, not this list.
            sp.Command.AddParameter("@advertiser", AdvertiserName, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Calification", Calification, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@MediaTypeName", mediaTypeName, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@TitleNews", TitleNews, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Summary", Summary, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Text", Text, DbType.AnsiString, null, null);
            // mediaCodes is a single string, so any set of media codes has to be packed into one
            // text value before it is passed in.
            sp.Command.AddParameter("@MediaCodes", mediaCodes, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@AdvertiserMake", AdvertiserMake, DbType.AnsiString, null, null);
            return sp;
        }

        /// <summary>
        /// This passes an empty schema string where most procedures in this class pass "dbo".
        /// </summary>
        public static StoredProcedure AdvertiserForAdmin() {
            StoredProcedure sp = new StoredProcedure("AdvertiserForAdmin", DataService.GetInstance("Calletor"), "");
            // No parameters are added, so the procedure runs with no inputs.
            return sp;
        }


        public static StoredProcedure AddupdateOtherPeopleName(string StringX, string sep, int? ID, int? NewsID) {
            StoredProcedure sp = new StoredProcedure("AddupdateOtherPeopleName", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@String", StringX, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@sep", sep, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@id", ID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@NewsID", NewsID, DbType.Int32, 0, 10);
            return sp;
        }
        /// <summary>
        /// Takes no arguments and passes an empty schema string, as AdvertiserForAdmin does.
        /// </summary>
        public static StoredProcedure OtherPeopleNameAdminSectionPeopleLink() {
            StoredProcedure sp = new StoredProcedure("OtherPeopleNameAdminSectionPeopleLink", DataService.GetInstance("Calletor"), "");
            return sp;
        }
        
        public static StoredProcedure GETAdvertiserFORNewsAlert(int? id) {
            StoredProcedure sp = new StoredProcedure("GETAdvertiserFORNewsAlert", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@id", id, DbType.Int32, 0, 10);
            return sp;
        }
        
        /// <summary>
        /// Parameterless, with an empty schema string, like the other admin lookups in this class.
        /// </summary>
        public static StoredProcedure GETMediaTypeNameFORNewsAlert() {
            StoredProcedure sp = new StoredProcedure("GETMediaTypeNameFORNewsAlert", DataService.GetInstance("Calletor"), "");
            return sp;
        }
        public static StoredProcedure GETMediaNameFORNewsAlert(int? MediaTypecode) {
            StoredProcedure sp = new StoredProcedure("GETMediaNameFORNewsAlert", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@MediaTypecode", MediaTypecode, DbType.Int32, 0, 10);
            return sp;
        }
        public static StoredProcedure getReportComment(string NewsID) {
            StoredProcedure sp = new StoredProcedure("getReport_Comment", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@newsID", NewsID, DbType.AnsiString, null, null);
            return sp;
        }
        /// <summary>
        /// All three values are bound as given, and none is normalised. A null comment is bound as
        /// is, with no empty-string default.
        /// </summary>
        public static StoredProcedure CommentUpdate(int? ID, int? NewsID, string comment) {
            StoredProcedure sp = new StoredProcedure("CommentUpdate", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@ID", ID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@NewsID", NewsID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@comment", comment, DbType.AnsiString, null, null);
            return sp;
        }
         
         
       
        /// <summary>
        /// Despite its name, this calls NewsAlert_News and sends the ID as text.
        /// </summary>
        public static StoredProcedure getReportReadNewsComment(string ID) {
            StoredProcedure sp = new StoredProcedure("NewsAlert_News", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@ID", ID, DbType.AnsiString, null, null);
            return sp;
        }
        /// <summary>
        /// The procedure and parameter names contain an accented character, so renaming either side
        /// must keep both spellings identical.
        /// </summary>
        public static StoredProcedure UpdateCalificación(int? ID, string Calificación ,string Important) {
            StoredProcedure sp = new StoredProcedure("UpdateCalificación", DataService.GetInstance("Calletor"), "dbo");
            // ID is a nullable Int32, while both rating values are sent as text.
            sp.Command.AddParameter("@ID", ID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Calificación", Calificación, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Important", Important, DbType.AnsiString, null, null);
            return sp; 
        }
        /// <summary>
        /// Parameterless with an empty schema string, unlike GetLastInsertValue and
        /// NewsAlertLastCount, which name "dbo".
        /// </summary>
        public static StoredProcedure GetReportAllUser() {
            StoredProcedure sp = new StoredProcedure("GetReportAllUser", DataService.GetInstance("Calletor"), "");
            return sp;
        }

        /// <summary>
        /// Both ids are passed as text, not Int32.
        /// </summary>
        public static StoredProcedure Updaterole(string USERID, string ROLEID) {
            // The procedure name is written in upper case, as UPDATEROLE, while the method is
            // Updaterole.
            StoredProcedure sp = new StoredProcedure("UPDATEROLE", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@USERID", USERID, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@ROLEID", ROLEID, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure GetLogedInUsersRole(int? ID) {
            StoredProcedure sp = new StoredProcedure("GetLogedInUsersRole", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@ID", ID, DbType.Int32, 0, 10);
            return sp;
        }
        /// <summary>
        /// Builds Get_report_BrandPeople, whose name differs from the method's, with the id as a
        /// nullable Int32.
        /// </summary>
        public static StoredProcedure GetReportBrandPeople(int? id) {
            StoredProcedure sp = new StoredProcedure("Get_report_BrandPeople", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@id", id, DbType.Int32, 0, 10);
            return sp;
        }
        /// <summary>
        /// NewaAlertToday, NewaAlertPending and NewaAlertLast form a set. Today and Pending take
        /// UserID, Company, Date, code and sort, and Last drops UserID and Date. None of them turns
        /// null into an empty string, unlike GetReportNewsAlertToday.
        /// </summary>
        public static StoredProcedure NewaAlertToday(int? UserID, string Company, string Date, string code, string sort) {
            StoredProcedure sp = new StoredProcedure("NewaAlertToday", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            // sort is bound as plain text with no check in C#, so any string reaches the
            // procedure.
            sp.Command.AddParameter("@sort", sort, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewaAlertPending(int? UserID, string Company, string Date, string code, string sort) {
            StoredProcedure sp = new StoredProcedure("NewaAlertPending", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@sort", sort, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewaAlertLast(string Company, string code, string sort) {
            StoredProcedure sp = new StoredProcedure("NewaAlertLast", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@sort", sort, DbType.AnsiString, null, null);
            return sp;
        }
        /// <summary>
        /// The three Calificacion methods follow the Newa methods but have no sort parameter. Today
        /// takes UserID, Company, Date and code, Pending drops Date, and Last also drops UserID.
        /// </summary>
        public static StoredProcedure NewsalertTodayCalificacion(int? UserID, string Company, string Date, string code) {
            StoredProcedure sp = new StoredProcedure("NewsalertTodayCalificacion", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewsalertPendingCalificacion(int? UserID, string Company, string code) {
            StoredProcedure sp = new StoredProcedure("NewsalertPendingCalificacion", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewsalertLastCalificacion(string Company, string code) {
            StoredProcedure sp = new StoredProcedure("NewsalertLastCalificacion", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@code", code, DbType.AnsiString, null, null);
            return sp;
        }
        /// <summary>
        /// The three Count methods take fewer inputs in turn: Today takes a date string, Pending
        /// takes a user and a company, and Last takes nothing.
        /// </summary>
        public static StoredProcedure NewsAlertTodayCount(string Date) {
            StoredProcedure sp = new StoredProcedure("NewsAlertTodayCount", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@Date", Date, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewsAlertPendingCount(int? UserID, string Company) {
            StoredProcedure sp = new StoredProcedure("NewsAlertPendingCount", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@UserID", UserID, DbType.Int32, 0, 10);
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            return sp;
        }
        public static StoredProcedure NewsAlertLastCount() {
            StoredProcedure sp = new StoredProcedure("NewsAlertLastCount", DataService.GetInstance("Calletor"), "dbo");
            return sp;
        }
        /// <summary>
        /// This is the only method in the class that binds values as DbType.DateTime. Both
        /// DateTime? values are passed through, including null.
        /// </summary>
        public static StoredProcedure GetInformationOfNewsAlertByCompany(string Company, string Important, DateTime? SDate, DateTime? EDate) {
            StoredProcedure sp = new StoredProcedure("GetInformationOfNewsAlertByCompany", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@Company", Company, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@Important", Important, DbType.AnsiString, null, null);
            sp.Command.AddParameter("@SDate", SDate, DbType.DateTime, null, null);
            sp.Command.AddParameter("@EDate", EDate, DbType.DateTime, null, null);
            return sp;
        }
        /// <summary>
        /// Takes no parameters but names the "dbo" schema, as NewsAlertLastCount does.
        /// </summary>
        public static StoredProcedure GetLastInsertValue() {
            StoredProcedure sp = new StoredProcedure("GetLastInsertValue", DataService.GetInstance("Calletor"), "dbo");
            return sp;
        }
        public static StoredProcedure GetCompanyNoSummary(int? CompanyCode) {
            StoredProcedure sp = new StoredProcedure("GetCompanyNoSummary", DataService.GetInstance("Calletor"), "dbo");
            sp.Command.AddParameter("@CompanyCode", CompanyCode, DbType.Int32, 0, 10);
            return sp;
        }
    }
}
