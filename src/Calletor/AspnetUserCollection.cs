/*
 * Keeps a list of AspnetUser records and lets it be narrowed in memory. Filter walks the items
 * already loaded and checks each where condition set on the list. It finds the condition's
 * property by reflection and removes any item whose value fails an Equals comparison. Conditions
 * with any other comparison never remove an item.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SubSonic;
namespace Calletor{
    /// <summary>
    /// Strongly-typed collection for the AspnetUser class.
    /// </summary>
    [Serializable]
    public class AspnetUserCollection : ActiveList<AspnetUser, AspnetUserCollection>
    {	   
        public AspnetUserCollection() {}
        
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>AspnetUserCollection</returns>
        public AspnetUserCollection Filter()
        {
            // Walking from the end keeps the indexes of unvisited items stable after a removal.
            // With items at 0, 1 and 2, removing item 1 still leaves index 0 as the next one
            // checked.
            for (int i = this.Count - 1; i > -1; i--)
            {
                AspnetUser o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    // Stops after a removal, so later conditions are not tested against an item
                    // that is already gone.
                    if (remove)
                    {
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
        

    }

}
