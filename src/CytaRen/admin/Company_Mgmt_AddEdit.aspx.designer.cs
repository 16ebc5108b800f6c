namespace CytaRen.Admin
{
    public partial class Company_Mgmt_AddEdit
    {
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
        protected global::System.Web.UI.UpdatePanel pnlUpdate;
        protected global::System.Web.UI.WebControls.HiddenField hdnFormMode;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurPkId;
        protected global::System.Web.UI.WebControls.Panel pnlIno;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Panel pnlForm;
        protected global::System.Web.UI.WebControls.Label lblMsg_top;
        protected global::System.Web.UI.WebControls.ImageButton btnAdd_top;
        protected global::System.Web.UI.WebControls.ImageButton btnUpdate_top;
        protected global::System.Web.UI.WebControls.ImageButton btnDelete_top;
        protected global::System.Web.UI.WebControls.ImageButton btnCancel_top;
        protected global::System.Web.UI.WebControls.ValidationSummary vSummary;
        protected global::System.Web.UI.WebControls.TextBox tbCompanyName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCompName;
        protected global::System.Web.UI.WebControls.TextBox tbLoginName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLogin;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revLoginNae;
        protected global::System.Web.UI.WebControls.TextBox tbPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected global::System.Web.UI.WebControls.TextBox tbEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected global::System.Web.UI.WebControls.TextBox tbCredits;
        protected global::System.Web.UI.WebControls.RangeValidator rvCredits;
        protected global::System.Web.UI.WebControls.CheckBox chkUnlimitedCredits;
        protected global::System.Web.UI.WebControls.CheckBox chkAcitve;
        protected global::System.Web.UI.WebControls.CheckBox chkNoSummary;
        protected global::System.Web.UI.WebControls.TextBox tbValidFrom;
        protected global::System.Web.UI.WebControls.CustomValidator cvDateStart;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDateStart;
        protected global::System.Web.UI.WebControls.TextBox tbValidTo;
        protected global::System.Web.UI.WebControls.CustomValidator cvDateEnd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDateEnd;
        protected global::System.Web.UI.WebControls.DropDownList lstPriceKey;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPrice;
        protected global::System.Web.UI.WebControls.CheckBoxList lstModules;
        protected global::System.Web.UI.WebControls.CheckBoxList lstchkAdvertiser;
        protected global::System.Web.UI.WebControls.DropDownList lstNewsTemplate;
        protected global::System.Web.UI.WebControls.DataList rptSelCats;
        protected global::System.Web.UI.WebControls.CheckBox chkUnlimitedCategories;
        protected global::System.Web.UI.WebControls.Button btnSelCats;
        protected global::Telerik.Web.UI.RadGrid radGridCats;
        protected global::System.Web.UI.WebControls.DataList rptSelnewCats;
        protected global::System.Web.UI.WebControls.CheckBox chkUnlimitedNewCategories;
        protected global::System.Web.UI.WebControls.Button btnSelNewCats;
        protected global::Telerik.Web.UI.RadGrid radGridNewCats;
        protected global::System.Web.UI.WebControls.FileUpload flLogo;
        protected global::System.Web.UI.WebControls.Image imgLog;
        protected global::System.Web.UI.WebControls.ImageButton btnAdd;
        protected global::System.Web.UI.WebControls.ImageButton btnUpdate;
        protected global::System.Web.UI.WebControls.ImageButton btnDelete;
        protected global::System.Web.UI.WebControls.ImageButton btnCancel;
    }
}
