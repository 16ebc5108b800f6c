/*
 * Generates a PDF of a same-site web page and serves it once the file appears on disk. A request
 * with Page resolves Url against the current address and answers 400 for other schemes or hosts.
 * Otherwise it has PDFGenerator write into ~/pdf and redirects back with File set to the returned
 * name. A request with File polls for that file and streams it as a PDF when it is found, or else
 * shows the encoded Msg. The ready button redirects with File and a Msg that lengthens the wait
 * hint.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.IO;

namespace CytaRen.sitefiles
{
    public partial class display_pdf : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request["Page"] != null)
            {
                string url = Server.UrlDecode(Request["Url"].ToString());
                Uri target;
                // A relative Url is resolved against this request, so "/r.aspx?id=3" gets the
                // current scheme and host. Authority includes the port, so the same host on
                // another port also fails.
                if (!Uri.TryCreate(Request.Url, url, out target)
                    || (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps)
                    || !string.Equals(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase))
                {
                    Response.StatusCode = 400;
                    return;
                }
                CytaRen.Common.PDFGenerator pg = new CytaRen.Common.PDFGenerator(Server.MapPath("~/pdf"));
                string file = pg.RunWeb(target.AbsoluteUri);

                // Redirect ends the response here, so the File branch below runs only on the
                // redirected request.
                Response.Redirect("display-pdf.aspx?File=" + file);
            }

            if (Request.Params["File"] != null)
            {
                //CHECK IF FILE EXIST

                bool bFileExist = false;

                int count = 0;
                // Each pass sleeps one second after its check, so the request waits from one to
                // ten seconds before it gives up.
                while (!bFileExist)
                {
                    bFileExist = CheckIfFileExist(Request.Params["File"].ToString());

                    System.Threading.Thread.Sleep((int)(1 * 1000));
                    count++;
                    if (count == 10)
                        break;
                }

                if (bFileExist)
                {
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.ContentType = "Application/pdf";
                    try
                    {
                       
                        // The path is not null here, because CheckIfFileExist succeeded for the
                        // same name.
                        Response.WriteFile(GetReportPath(Request.Params["File"].ToString()));
                        Response.Flush();
                        Response.Close();
                    }
                    catch
                    {
                        Response.ClearContent();
                    }
                }
                else
                {
                    if (Request.Params["Msg"] != null)
                    {
                        LabelMsg.Text = Server.HtmlEncode(Request.Params["Msg"].ToString());
                    }
                }
            }
        }

        private bool CheckIfFileExist(string sFile)
        {
            //CHECK THAT FILE EXIST
            string sPath = GetReportPath(sFile);
            if (sPath == null || System.IO.File.Exists(sPath) == false)
            {
                return false;
            }
            else return true;
        }

        private string GetReportPath(string sFile)
        {
            // The trailing separator keeps a sibling folder such as pdf2 from passing the prefix
            // test. GetFullPath collapses ".." segments before the test, so any path that ends up
            // outside ~/pdf yields null.
            string baseDir = Path.GetFullPath(Server.MapPath("~/pdf")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(MapPath(sFile));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }


        protected void BT_PDFReady_Click(object sender, EventArgs e)
        {
            string msg = "Please wait a few seconds and press the button again";
            // Msg is present only after an earlier press, so the second and later presses carry
            // the longer wait text.
            if (Request.Params["Msg"] != null) msg = "This report takes longer than normal, wait 10 seconds and press the button again";

            if (Request.Params["File"] != null)
            {
                Response.Redirect("display-pdf.aspx?File=" + Request.Params["File"].ToString()
                                    + "&Msg=" + msg
                                 );
            }
        }
    }
}
