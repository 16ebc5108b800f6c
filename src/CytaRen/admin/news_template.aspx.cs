/*
 * Admin page for creating or editing a news template: a name plus up to three pictures. A tid
 * value in the request selects an existing template, whose name is loaded on the first request. On
 * upload, each chosen picture is saved through UploadTemplatePciture, and a picture left empty
 * keeps the template's stored value. The template is then saved, and the upload panel is swapped
 * for an info panel showing the results. lnkAddNew switches back to an empty form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SubSonic.Sugar;
using Calletor;
using CytaRen.Common;

namespace CytaRen.admin
{
    public partial class news_template : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A tid that is null or empty means a new template, so the name box is left as it
                // is.
                if (null != Request["tid"] && "" != Request["tid"])
                {
                    NewsTemplate nt = new NewsTemplate(Request["tid"].ToString());
                    tbName.Text = nt.TemplateName;

                }
            }
        }


        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // The same error variable receives each picture's message in turn, and each label is
            // set right after its own upload.
            string error="";
            string pic1db="";
            string pic2db="";
            string pic3db="";

            if (flPicture1.PostedFile.FileName.Length > 0)
            {
                pic1db=this.UploadTemplatePciture(flPicture1, "1", out error);
                // A non-empty returned path means success and shows blue; an empty path shows red.
                lblMsg1.ForeColor = (pic1db.Length > 0) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblMsg1.Text = "Picture 1:" + error;
            }
            else lblMsg1.Text = "Picture 1:No file selected to upload";

            if (flPicture2.PostedFile.FileName.Length > 0)
            {
                pic2db = this.UploadTemplatePciture(flPicture2, "2", out error);
                lblMsg2.ForeColor = (pic2db.Length > 0) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblMsg2.Text = "Picture 2:" + error;
            }
            else lblMsg2.Text = "Picture 2:No file selected to upload";
                
            if (flPicture3.PostedFile.FileName.Length > 0)
            {
                pic3db = this.UploadTemplatePciture(flPicture3, "3", out error);
                lblMsg3.ForeColor = (pic3db.Length > 0) ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                lblMsg3.Text = "Picture 3:" + error;
            } else lblMsg3.Text = "Picture 3:No file selected to upload";

            // Starts as a new template and is replaced by the stored one when tid is given, so
            // saving either inserts or updates.
            NewsTemplate nt = new NewsTemplate();
            if (null != Request["tid"] && "" != Request["tid"])
            {
                nt = new NewsTemplate(Request["tid"]);
            }
            nt.TemplateName = tbName.Text.Trim();
            // An empty result, from no file or a failed upload, keeps the existing picture value.
            nt.Picture1 = (pic1db.Length > 0) ? pic1db : nt.Picture1;
            nt.Picture2 = (pic2db.Length > 0) ? pic2db : nt.Picture2;
            nt.Picture3 = (pic3db.Length > 0) ? pic3db : nt.Picture3;
            nt.Save();

            // A TemplateID above 0 after Save is taken as proof the template was stored.
            if (nt.TemplateID > 0)
            {
                lblMsg1.Text = "<h3>Tempate Saved Successfully.</h3><br><br>" + lblMsg1.Text;
            }
            else
            {
                lblMsg1.Text = "<h3>Tempate not saved</h3><br><br>" + lblMsg1.Text;
            }

            // The results are shown in pnlInfo in place of the form.
            pnlUpload.Visible = false;
            pnlInfo.Visible = true;
        }

        /// <summary>
        /// upload Template image for newsalert
        /// </summary>
        /// <param name="flPicture1"></param>
        /// <param name="picType"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private string UploadTemplatePciture(FileUpload flPicture1, string picType, out string errMsg)
        {
            string fname = "";
            string savepath = "";
            string dbName="";
            try
            {
                // The file name is the template name with spaces removed, passed through ToProper,
                // then "_" and the picture number, e.g. ending in "_1".
                fname = SubSonic.Sugar.Strings.ToProper(tbName.Text.Trim().Replace(" ", "")) + "_" + picType;
                savepath = "";
                // Saves under ../images/templates/, and the returned value is what gets stored on
                // the template.
                savepath = Common.Utility.UploadImage(flPicture1, "../images/templates/", fname, savepath, false, 0, 0, 10, out errMsg);
                dbName = savepath;
            }
            catch (Exception ex)
            {
                // An exception gives an empty path and overwrites the message, which makes the
                // caller show red.
                errMsg = "Failed to upload image " + ex.Message;
                dbName = "";
            }

            return dbName;
        }

        /// <summary>
        /// Resets the form for a new entry. A tid still present in the request would still make the
        /// save load that template.
        /// </summary>
        protected void lnkAddNew_Click(object sender, EventArgs e)
        {
            pnlInfo.Visible = false;
            pnlUpload.Visible = true;
            tbName.Text = "";
        }
    }
}
