/*
 * Removes from a list of Visibility items, in place, every item that fails one of the list's
 * stored where clauses, reading each clause's named property through reflection. Filter returns
 * the same mutated instance, so calls can be chained.
 */
using System;
using SubSonic;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Data.OleDb;
using System.Data;
using System.Collections.ObjectModel;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Calletor
{
    #region "CytaRen"
    #region "Visibility Collection"

    [Serializable]
    public class VisibilityCollection : ActiveList<Calletor.Visibility, VisibilityCollection>
    {
        public VisibilityCollection() { }

        public VisibilityCollection Filter()
        {

            // Walks from the last index down, so removing item i only shifts items that have
            // already been checked.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Visibility o = this[i];
                foreach (Where w in this.wheres)
                {
                    bool remove = false;
                    PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);

                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Comparison.Equals is acted on; a clause with any other comparison
                        // never removes an item.
                        switch (w.Comparison)
                        {
                            case Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Once one clause fails the item is gone, so the remaining clauses are
                        // skipped.
                        break;
                    }
                }
            }
            return this;
        }
    }

    #endregion
    #endregion
}
