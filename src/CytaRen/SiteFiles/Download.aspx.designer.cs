namespace CytaRen.SiteFiles
{
	public partial class Download
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	}
}
