namespace CytaRen.SiteFiles
{
	public partial class downloadPlanning
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	}
}
