namespace CytaRen.Users
{
    public partial class Report_competition
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl InnerDIVTOP;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::Telerik.Web.UI.RadGrid radGrid;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDS;
        protected global::System.Web.UI.WebControls.ObjectDataSource objDSGraph;
        protected global::System.Web.UI.WebControls.Label lblSummary2;
        protected global::Telerik.Web.UI.RadGrid radGridIn;
        protected global::System.Web.UI.WebControls.ObjectDataSource ObjDS1;
        protected global::System.Web.UI.WebControls.ObjectDataSource ObjDsCountGraph;
        protected global::System.Web.UI.WebControls.Label lblFromDate;
        protected global::System.Web.UI.WebControls.Label lblToDate;
        protected global::System.Web.UI.WebControls.Label lblCategory;
        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart1;
    }
}
