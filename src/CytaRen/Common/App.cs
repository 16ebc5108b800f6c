/*
 * Keeps one copy of the Medium lookup table in ASP.NET application state, shared by every request,
 * and answers media-type lookups from it. GetMediaTypeCode reads the cached copy and builds it on
 * first use, while ReloadAppData rebuilds it from the database on demand.
 */
using System;
using System.Data;
using SubSonic;
using System.Web;
using System.Web.UI;

namespace CytaRen.Common
{
    public class App
    {
        public static void ReloadAppData()
        {
            GetAppDataSet(true);
        }
        private static DataSet GetAppDataSet(Boolean reload)
        {
            if (HttpContext.Current.Application["AppDataSet"] == null || reload)
            {
                DataSet ds = new DataSet("AppDataSet");
                ds.Tables.Add(Calletor.Medium.Query().ExecuteDataSet().Tables[0].Copy());
                ds.Tables[0].TableName = "Medium";
                HttpContext.Current.Application.Lock();
                HttpContext.Current.Application.Remove("AppDataSet");
                HttpContext.Current.Application["AppDataSet"] = ds;
                HttpContext.Current.Application.UnLock();
                return ds;
            }
            else
            {
                return (DataSet)HttpContext.Current.Application["AppDataSet"];
            }
        }

        public static int GetMediaTypeCode(int mediaCode)
        {
            // The filter is built from the int, so 42 gives "MediaCode=42"; when no row matches, 0
            // is returned, and callers treat that as no known media type.
            DataRow[] drs = GetAppDataSet(false).Tables["Medium"].Select("MediaCode=" + mediaCode);
            if (drs.Length > 0)
                return Utility.ToInt(drs[0]["MediaTypeCode"]);
            else
                return 0;
        }
    }
}
