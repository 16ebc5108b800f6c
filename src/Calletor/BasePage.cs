using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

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
            return Copy(Session["__VIEWSTATE" + Request.Form["__VIEWSTATEKEY"]]);
        }

        /// <summary>
        /// Copies the containers of a saved state (the values in them are shared): a postback changes them, as
        /// the page takes ids off its list of controls that need post data, and a rendering can be posted again.
        /// </summary>
        static object Copy(object state)
        {
            if (state is Pair p) return new Pair(Copy(p.First), Copy(p.Second));
            if (state is Triplet t) return new Triplet(Copy(t.First), Copy(t.Second), Copy(t.Third));
            if (state?.GetType() == typeof(object[])) return Array.ConvertAll((object[])state, Copy);
            if (state is ArrayList l) return new ArrayList(Array.ConvertAll(l.ToArray(), Copy));
            if (state is List<string> s) return new List<string>(s);
            return state;
        }
    }
}
