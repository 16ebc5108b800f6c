namespace CytaRen.Admin
{

	public partial class Data_Mgmt_Category
	{
		protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

		protected global::Telerik.Web.UI.RadAjaxPanel radPanel;

		protected global::Telerik.Web.UI.RadGrid radGrid;
	}
}
