/*
 * On first load, sends the file attached to the order line chosen by odid, from the folder picked
 * by type, but only to the user who owns that line's order. Types match case-insensitively; radio
 * and cable share one folder, and any other type sends nothing.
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


namespace CytaRen.SiteFiles
{
	public partial class Download : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				string type = Utility.GetRequestedVal("type","");
				
				// A missing odid defaults to 0, which skips all the work below.
				int odid = Utility.ToInt(Utility.GetRequestedVal("odid","0"));

				
				if(odid>0)
				{
					OrderDetail Od = new OrderDetail(odid);
					// Only the user whose order holds the line gets its files.
					Order order = Od.Order;
					if (order == null || order.SiteUserID != AppUser.CurrUserID) return;

					switch(type.ToLower())
					{
						case "tv":
							Utility.DownloadFile("../videos/" + Od.FullVideoFile, true);
							break;
						case "radio":
						case "cable":
							Utility.DownloadFile("../radio/" + Od.RadioFile, true);
							break;
						case "press":
							Utility.DownloadFile("../press/" + Od.PressFile, true);
							break;
						case "outdoor":
							Utility.DownloadFile("../outdoor/" + Od.OutDoorFile, true);
							break;
						case "internet":
							// Internet files sit under the English month name of RFDate, so a
							// March date reads from ../internet/March/.
							Utility.DownloadFile("../internet/" + Od.RFDate.Value.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture) + "/" + Od.InternetFile, true);
							break;
					}
				}
			}	
		}
	}
}
