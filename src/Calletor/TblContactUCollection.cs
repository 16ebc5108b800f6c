/*
 * Holds TblContactU records loaded through SubSonic's ActiveList and can prune them in memory
 * against the where conditions already stored on the list. Filter reads each condition's column as
 * a public instance property, matched without regard to case, and removes any item whose value
 * fails an Equals condition.
 */
using System;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the TblContactU class.
	/// </summary>
    [Serializable]
	public class TblContactUCollection : ActiveList<TblContactU, TblContactUCollection>
	{	   
		public TblContactUCollection() {}
        
        /// <summary>
		/// Filters an existing collection based on the set criteria. This is an in-memory filter
		/// </summary>
        /// <returns>TblContactUCollection</returns>
		public TblContactUCollection Filter()
        {
            // Walking backwards keeps the indexes of items not yet visited valid after Remove
            // shifts later items down.
            for (int i = this.Count - 1; i > -1; i--)
            {
                TblContactU o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals conditions are applied; a condition with any other
                        // comparison leaves the item in place.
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
                    if (remove)
                    {
                        this.Remove(o);
                        // Once an item is removed, its remaining conditions are skipped.
                        break;
                    }
                }
            }
            return this;
        }
    }
}
