namespace CytaRen.Admin
{
    public partial class Media_Mgmt_AddEdit
    {
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.WebControls.DropDownList lstAdvertiser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAdvertiser;
        protected global::System.Web.UI.WebControls.DropDownList lstBrand;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBrand;
        protected global::System.Web.UI.WebControls.DropDownList lstProduct;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvProduct;
        protected global::System.Web.UI.WebControls.DropDownList lstVersion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvVersion;
        protected global::System.Web.UI.WebControls.FileUpload flVideo;
        protected global::System.Web.UI.WebControls.FileUpload flVideo_Short;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSAdv;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSBrand;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSProd;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSVersion;
    }
}
