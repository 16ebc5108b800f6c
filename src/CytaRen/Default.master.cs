/*
 * On the first request only, this master page reads every media type and, for each type, the media
 * that share its MediaTypeCode, and builds nested ul/li list markup in a StringBuilder. A separate
 * country-link handler redirects to a per-country URL taken from app settings. The two paths do
 * not depend on each other: the list is built in Page_Load, and the redirect runs on a LinkButton
 * postback.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SubSonic;
using Calletor;
using System.Security.Permissions;
using System.Web.Services;
using System.Web.Hosting;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using AjaxControlToolkit;
using CytaRen.Common;

namespace CytaRen
{
    public partial class DefaultMaster : System.Web.UI.MasterPage
    {
      protected void Page_Load(object sender, EventArgs e)
        {

            // Postbacks skip the list build, so its queries run once for each fresh page request.
            if (!this.IsPostBack)
            {
                this.GetMadiaAndMediaTypes();
            }
        }

        public void GetMadiaAndMediaTypes()
        {
            StringBuilder mediaOptions = new StringBuilder();
            DataTable dtMediaTypes = MediaType.Query().ExecuteDataSet().Tables[0];
            mediaOptions.Append("<ul>"); 
            foreach (DataRow drMediaTypes in dtMediaTypes.Rows)
            {
                mediaOptions.Append("<li><a href='#'> " + drMediaTypes["MediaTypeName"] + " </a>");
                mediaOptions.Append("<ul>");
                // This runs one query per media type row, so three types mean four queries in all:
                // one for the types and one for each type.
                DataTable dtMedia = Medium.Query().WHERE("MediaTypeCode", drMediaTypes["MediaTypeCode"])
                                                 .ExecuteDataSet().Tables[0];
                foreach (DataRow drMedia in dtMedia.Rows)
                {
                    mediaOptions.Append("<li><a href='#'> " + drMedia["MediaName"] + " </a></li>");
                }
                mediaOptions.Append("</ul></li>");
            }
            mediaOptions.Append("</ul>");
        }

        protected void lnkCountry_Clicked(object sender, EventArgs e)
        {
            // The sender must be a LinkButton whose CommandArgument holds the country ID, which
            // Utility.ToByte turns into a byte.
            byte countryID = Utility.ToByte(((LinkButton)sender).CommandArgument);
            string url = Utility.AppPath; //Default to the actual country
            // Each of the four IDs replaces the default with its own app setting key. These are
            // separate ifs, so any other ID keeps the AppPath value.
            if (countryID == 58) url = ConfigurationManager.AppSettings["MM_DO_URL"].ToString();
            if (countryID == 177) url = ConfigurationManager.AppSettings["MM_PR_URL"].ToString();
            if (countryID == 218) url = ConfigurationManager.AppSettings["MM_TT_URL"].ToString();
            if (countryID == 231) url = ConfigurationManager.AppSettings["MM_VE_URL"].ToString();
            this.Response.Redirect(url);
        }

    }
}
