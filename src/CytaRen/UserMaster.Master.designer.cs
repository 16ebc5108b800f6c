namespace CytaRen
{
    public partial class UserMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Head;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Body;
    }
}
