namespace CytaRen.admin
{
    public partial class news_template
    {
        protected global::System.Web.UI.WebControls.Panel pnlUpload;
        protected global::System.Web.UI.WebControls.TextBox tbName;
        protected global::System.Web.UI.WebControls.FileUpload flPicture1;
        protected global::System.Web.UI.WebControls.FileUpload flPicture2;
        protected global::System.Web.UI.WebControls.FileUpload flPicture3;
        protected global::System.Web.UI.WebControls.ImageButton btnUpload;
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::System.Web.UI.WebControls.Label lblMsg1;
        protected global::System.Web.UI.WebControls.Label lblMsg2;
        protected global::System.Web.UI.WebControls.Label lblMsg3;
        protected global::System.Web.UI.WebControls.LinkButton lnkAddNew;
    }
}
