namespace CytaRen.admin
{
    public partial class child_popup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image Img;
    }
}
