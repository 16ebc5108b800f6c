namespace CytaRen.admin
{
    public partial class news_template_list
    {
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.WebControls.TextBox tbTemplateName;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.GridView gvNewsTemplates;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDS;
    }
}
