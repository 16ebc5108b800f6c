namespace CytaRen.Users {

    public partial class Report_Outdoor_Map {

        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Adv;

        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Agnc;

        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Brnd;

        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Prod;

        protected global::System.Web.UI.WebControls.LinkButton lnkGrp_Media;

        protected global::System.Web.UI.WebControls.LinkButton lnkClearGroup;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected OutDoorMap odMap;

        protected global::System.Web.UI.WebControls.LinkButton btnShowPop;

        protected global::System.Web.UI.WebControls.Panel pnl;

        protected global::System.Web.UI.WebControls.HiddenField hdnPV;

        protected global::System.Web.UI.WebControls.HiddenField hdnPD;

        protected global::System.Web.UI.WebControls.HiddenField hdnPrice;

        protected global::System.Web.UI.WebControls.HiddenField hdnOutDoorFile;

        protected global::System.Web.UI.WebControls.Literal ltrWarningOrderNum;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Button btnContinue;
    }
}
