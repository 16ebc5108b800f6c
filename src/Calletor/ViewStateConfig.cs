/*
 * Declares five named view-state options, including NotSet as a distinct value.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Calletor
{
    public enum ViewStateConfig
    {
        Session,
        Compress,
        Cache,
        Default,
        NotSet
    }
}
