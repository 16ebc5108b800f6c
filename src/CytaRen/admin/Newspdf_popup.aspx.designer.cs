namespace CytaRen.admin
{
    public partial class Newspdf_popup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Img;
        protected global::System.Web.UI.WebControls.Literal myObject;
        protected global::System.Web.UI.WebControls.Label lblErrorMsg;
    }
}
