namespace Calletor
{
    /// <summary>
    /// Base of the site's pages. Keeps the page state in Session (ViewStateConfig.Session), one
    /// entry per page path, rather than in the form: pages keep DataViews in view state, which
    /// cannot be serialized.
    /// </summary>
    public abstract class BasePage : System.Web.UI.Page
    {
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session["__VIEWSTATE" + Request.Path] = viewState;
        }
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session["__VIEWSTATE" + Request.Path];
        }
    }
}
