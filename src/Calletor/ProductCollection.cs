/*
 * Filters a SubSonic-backed product list in memory by removing items whose properties fail the
 * list's stored where clauses, then returns that same list.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SubSonic;
using SubSonic.Utilities;
 

namespace Calletor{
   /// <summary>
/// Strongly-typed collection for the Product class.
/// </summary>
[Serializable]
public class ProductCollection : ActiveList<Product, ProductCollection>
{	   
	public ProductCollection() {}
	
	/// <summary>
	/// Filters an existing collection based on the set criteria. This is an in-memory filter
	/// </summary>
	/// <returns>ProductCollection</returns>
	public ProductCollection Filter()
	{
        // Walks from the end, so removing item i never shifts items not yet checked.
        for (int i = this.Count - 1; i > -1; i--)
        {
            Product o = this[i];
            foreach (SubSonic.Where w in this.wheres)
            {
                bool remove = false;
                System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                if (pi.CanRead)
                {
                    object val = pi.GetValue(o, null);
                    // Only Equals comparisons can mark an item for removal; any other comparison
                    // keeps it.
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
                    // Once removed, the item's remaining clauses are skipped.
                    break;
                }
            }
        }
        // The same collection is returned, now changed in place.
        return this;
	}
}
}
