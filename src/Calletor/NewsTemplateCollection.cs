/*
 * Removes, in place, every item whose readable property named by a stored where clause does not
 * equal that clause's value. It then returns the same collection so calls can be chained. Only
 * equality clauses are tested, so any other comparison keeps the item.
 */
using System;
using System.Data;
using System.Data.Common;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor {
	[Serializable]
	public class NewsTemplateCollection : ActiveList<NewsTemplate, NewsTemplateCollection> {
		public NewsTemplateCollection() {}
		
		/// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>The filtered collection.</returns>
        public NewsTemplateCollection Filter()
        {
            // Walking from the last index down means removing an item never shifts the indices
            // still to be visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                NewsTemplate o = this[i];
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
                            default:
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Leaving after the first failed clause moves straight on to the next
                        // index, since the item is already gone.
                        break;
                    }
                }
            }
            return this;
        }
	}
}
