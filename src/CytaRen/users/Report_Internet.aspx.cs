using System.Web.UI.WebControls;

namespace CytaRen.Users
{
/// <summary>
/// The internet report of report-internet-filter.aspx (see MediaReportPage).
/// </summary>
public partial class Report_Internet : MediaReportPage
{
    protected override string Media => "Internet";

    protected override void SetParameters(ObjectDataSource ods)
    {
        base.SetParameters(ods);
        ods.SelectParameters["subSector2Code"].DefaultValue = "0";
    }
}
}
