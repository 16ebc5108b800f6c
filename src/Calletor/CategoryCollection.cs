/*
 * Removes from this in-memory list every Category that fails any stored Equals condition, matching
 * each condition's column to a public instance property by case-insensitive reflection.
 */
using System; 
using System.Data; 
using System.Data.SqlClient; 
using System.Data.SqlTypes; 
using System.Data.Common; 
using System.Collections.Generic;
using SubSonic; 
using SubSonic.Utilities; 
 
namespace Calletor{ 
	/// <summary>
	/// Strongly-typed collection for the Category class.
	/// </summary>
    [Serializable]
	public class CategoryCollection : ActiveList<Category, CategoryCollection>
	{	   
		public CategoryCollection() {}
        public CategoryCollection Filter()
        {
            // Walking from the last index down keeps earlier indices valid after Remove shrinks
            // the list; with three items, removing index 2 leaves indices 0 and 1 unchanged.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Category o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                        	case SubSonic.Comparison.Equals: 
		                            // Only Equals comparisons are applied; any other comparison
		                            // leaves the item in place. A null property value matches only a null parameter.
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
                        // One failed condition is enough to drop the item, so its remaining
                        // conditions are skipped.
                        break;
                    }
                }
            }
            // The collection itself is narrowed and returned rather than a new list.
            return this;
        } 
	}
}
