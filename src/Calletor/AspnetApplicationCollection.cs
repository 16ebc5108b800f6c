/*
 * Holds AspnetApplication records and trims them in memory. Filter checks each record against
 * every stored where clause by reading the property named in the clause, and drops the record at
 * the first Equals clause its value fails. Clauses with any other comparison never remove
 * anything. The same list is changed in place and returned.
 */
using System;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// Strongly-typed collection for the AspnetApplication class.
	/// </summary>
    [Serializable]
	public class AspnetApplicationCollection : ActiveList<AspnetApplication, AspnetApplicationCollection>
	{	   
		public AspnetApplicationCollection() {}
        
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>AspnetApplicationCollection</returns>
        public AspnetApplicationCollection Filter()
        {
            // Walking from the last index down keeps unvisited indices valid after Remove shifts
            // items. With three items, removing index 2 leaves indices 0 and 1 in place.
            for (int i = this.Count - 1; i > -1; i--)
            {
                AspnetApplication o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // The clause's column name must match a public property name of the record
                    // exactly, because the property is looked up by that name.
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
                    if (remove)
                    {
                        this.Remove(o);
                        // Leaving the clause loop here stops later clauses from trying to remove a
                        // record that is already gone.
                        break;
                    }
                }
            }
            return this;
        }
	}
}
