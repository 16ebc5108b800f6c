using System;
using System.Collections.Generic;

namespace Calletor
{
    /// <summary>
    /// Base of the site's pages. Keeps the page state in Session (ViewStateConfig.Session) rather than in
    /// the form: pages keep DataViews in view state, which cannot be serialized. As ASP.NET's session page-state
    /// persister does, each rendering gets its own entry, named by a key that the form carries back, and the
    /// session keeps the last few.
    /// </summary>
    public abstract class BasePage : System.Web.UI.Page
    {
        const int History = 9;

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            string key = Guid.NewGuid().ToString("N");
            var keys = Session["__VIEWSTATEKEYS"] as Queue<string> ?? new Queue<string>();
            Session["__VIEWSTATE" + key] = viewState;
            keys.Enqueue(key);
            while (keys.Count > History) Session.Remove("__VIEWSTATE" + keys.Dequeue());
            Session["__VIEWSTATEKEYS"] = keys;
            ClientScript.RegisterHiddenField("__VIEWSTATEKEY", key);
        }
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session["__VIEWSTATE" + Request.Form["__VIEWSTATEKEY"]];
        }
    }
}
