/*
 * Holds Company objects and can trim them in memory against the collection's stored where
 * criteria. Filter walks the items, reads the property named by each criterion through reflection,
 * and removes any item whose value fails a criterion. Only the Equals comparison is acted on;
 * criteria with any other comparison never remove an item. The same instance is returned after
 * trimming.
 */
using System;
using System.Collections.Generic;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor
{
	/// <summary>
    /// Strongly-typed collection for the Company class.
    /// </summary>
    [Serializable]
    public class CompanyCollection : ActiveList<Company, CompanyCollection>
    {
        public CompanyCollection() { }
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>CompanyCollection</returns>
        public CompanyCollection Filter()
        {
            // Iterates from the end so removing the current item does not shift the indices still
            // to be visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Company o = this[i];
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
                                // object.Equals treats two nulls as equal and compares boxed
                                // values by type too, so an int 5 matches an int 5 but not a long
                                // 5.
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
                        // Once an item is removed, its remaining criteria are skipped.
                        break;
                    }
                }
            }
            return this;
        }
    }
}
