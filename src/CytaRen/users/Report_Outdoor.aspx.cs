using System.Web.UI.WebControls;
using CytaRen.Common;

namespace CytaRen.Users
{
/// <summary>
/// The outdoor report of report-outdoor-filter.aspx's Search (see MediaReportPage), with the billboards' size,
/// quality and type of ads.
/// </summary>
public partial class Report_Outdoor : MediaReportPage
{
    protected override string Media => "Outdoor";

    protected override void SetParameters(ObjectDataSource ods)
    {
        base.SetParameters(ods);
        ods.SelectParameters["size"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("size", "0")).ToString();
        ods.SelectParameters["quality"].DefaultValue = Utility.GetRequestedVal("quality", "");
        ods.SelectParameters["typeOfAds"].DefaultValue = Utility.ToInt(Utility.GetRequestedVal("typeOfads", "0")).ToString();
    }
}
}
