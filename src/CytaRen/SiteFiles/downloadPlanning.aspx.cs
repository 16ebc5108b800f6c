/*
 * Sends the outdoor-street JPG named by the odid query value as a download, or shows an alert when
 * that file is missing or lies outside the folder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CytaRen.Common;
using Calletor;
using System.IO;


namespace CytaRen.SiteFiles
{
	public partial class downloadPlanning : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				// A missing odid gives an empty name, so the file looked for is ".JPG".
				string odid = Utility.GetRequestedVal("odid","");
				string folder = HttpContext.Current.Server.MapPath("../outdoor-street/");
				string file = HttpContext.Current.Server.MapPath("../outdoor-street/" + odid + ".JPG");
                // The folder check stops an odid with "../" from reaching files outside
                // outdoor-street.
                if (IsInsideFolder(folder, file) && File.Exists(file))
				{
					Utility.DownloadFile("../outdoor-street/" + odid + ".JPG", true);
				}else
				{
					string cs = "alert(\"No Image Exists!\");";
					ScriptManager.RegisterStartupScript(this, this.GetType(), "ServerControlScript", cs, true);
				}
			}
		}

		private static bool IsInsideFolder(string folder, string file)
		{
			// The trailing separator keeps a sibling such as "outdoor-street2" from passing as
			// inside "outdoor-street"; the comparison ignores case.
			string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
	}
}
