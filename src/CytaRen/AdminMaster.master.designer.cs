namespace CytaRen
{
    public partial class AdminMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head1;
        protected global::System.Web.UI.HtmlControls.HtmlTitle Title;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaDescription;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaKeywords;
        protected global::System.Web.UI.HtmlControls.HtmlMeta metaRefresh;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.LoginStatus lgnStatus;
        protected global::System.Web.UI.WebControls.LinkButton lnkChangeCountry;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aDashBoard;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aChangePassword;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aContactUs;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aCountryMngmt;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRoleMngmt;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aPeopleLink;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFTV;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFRadio;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFPress;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFNews;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFNewCommercial;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFInternet;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFOUTDOOR;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFPLANNING;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFTRAFFIC;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aRFNewsAlert;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aDataManagement;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aMediaManagement;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aTV;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aPress;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aNews;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aNew;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aInternet;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aOutdoor;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aPlanning;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aTraffic;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aNewsAlert;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAdvertisers;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAgencies;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aBrands;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aCategories;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aProducts;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aPrograms;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aSectors;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAnnouncer;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aTypeofBuy;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aBodies;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aColors;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aNewsTemplates;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aVisibility;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aCarrier;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAddNewClient;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aUserManagement;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aAddNewUser;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aVideoManagement;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Body;
        protected global::System.Web.UI.UpdateProgress UpdateProgress;
    }
}
