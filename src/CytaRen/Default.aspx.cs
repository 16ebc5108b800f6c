/*
 * Sends every visit to this page on to login.aspx, and exposes GetData as a static script web
 * method for an auto-complete box. GetData loads all brands and filters them with a DataTable LIKE
 * expression built from the escaped prefix. It returns at most count entries, each pairing a brand
 * name with its code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using CytaRen.Common;
using System.Web.Script.Services;

namespace CytaRen
{
    [ScriptService]
    public partial class Default : Calletor.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Redirect("login.aspx");
        }

        [WebMethod]
        [ScriptMethod]
        public static string[] GetData(string prefixText, int count)
        {
            // Zero means the caller gave no limit, so ten is used instead; a negative count makes
            // the List capacity argument throw.
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);

            DataTable d = Calletor.Brand.Query().ExecuteDataSet().Tables[0];
            DataRow[] dd = d.Select("BrandName LIKE '%" + EscapeLikeValue(prefixText) + "%'");

            int i = 0;
            foreach (DataRow r in dd)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(r["BrandName"].ToString(), r["BrandCode"].ToString()));
                // The pre-increment stops the loop right after the count-th row is added, so count
                // 10 returns rows one to ten.
                if (++i == count)
                    break;
            }
            return items.ToArray();
        }

        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Brackets and the two LIKE wildcards are wrapped in brackets so they match
                // literally, and a quote is doubled because the value sits inside a quoted
                // literal: "50%" becomes "50[%]" and "it's" becomes "it''s".
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
