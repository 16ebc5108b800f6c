namespace CytaRen.Admin
{
    public partial class User_Mgmt_AddEdit
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::Telerik.Web.UI.RadAjaxPanel pnlUpdate;
        protected global::System.Web.UI.WebControls.HiddenField hdnFormMode;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurPkId;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurCId;
        protected global::System.Web.UI.WebControls.Panel pnlIno;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Panel pnlForm;
        protected global::System.Web.UI.WebControls.Label lblMsg_top;
        protected global::System.Web.UI.WebControls.ImageButton btnAdd_top;
        protected global::System.Web.UI.WebControls.ImageButton btnUpdate_top;
        protected global::System.Web.UI.WebControls.ImageButton btnDelete_top;
        protected global::System.Web.UI.WebControls.ImageButton btnCancel_top;
        protected global::System.Web.UI.WebControls.ValidationSummary vSummary;
        protected global::System.Web.UI.WebControls.DropDownList lstCompany;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCompName;
        protected global::System.Web.UI.WebControls.TextBox tbFullName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFullName;
        protected global::System.Web.UI.WebControls.TextBox tbLoginName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLogin;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revLoginNae;
        protected global::System.Web.UI.WebControls.TextBox tbPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected global::System.Web.UI.WebControls.TextBox tbEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::System.Web.UI.WebControls.TextBox tbCell;
        protected global::System.Web.UI.WebControls.CheckBox chkAcitve;
        protected global::System.Web.UI.WebControls.TextBox tbValidFrom;
        protected global::System.Web.UI.WebControls.CustomValidator cvDateStart;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDateStart;
        protected global::System.Web.UI.WebControls.TextBox tbValidTo;
        protected global::System.Web.UI.WebControls.CustomValidator cvDateEnd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDateEnd;
        protected global::System.Web.UI.WebControls.ImageButton btnAdd;
        protected global::System.Web.UI.WebControls.ImageButton btnUpdate;
        protected global::System.Web.UI.WebControls.ImageButton btnDelete;
        protected global::System.Web.UI.WebControls.ImageButton btnCancel;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlDSComp;
    }
}
