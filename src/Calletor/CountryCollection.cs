/*
 * Holds Country records in a SubSonic ActiveList and can prune them in memory, using the where
 * clauses already set on the list so that only items whose properties equal each Equals clause
 * remain.
 */
using System;
using System.Data;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the Country class.
	/// </summary>
    [Serializable]
	public class CountryCollection : ActiveList<Country, CountryCollection>
	{	   
		public CountryCollection() {}
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>CountryCollection</returns>
        public CountryCollection Filter()
        {
            // Walks backward so that removing the current item leaves the lower indexes still to
            // be visited unchanged.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Country o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool shouldDelete = false;
                    
                    // Property lookup ignores case, so a column named countryid matches a
                    // CountryId property.
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals comparisons can mark an item for removal; other comparison
                        // kinds leave it in place.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // object.Equals compares boxed values by type, so an int property
                                // holding 5 does not equal a long parameter of 5.
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    shouldDelete = true;
                                }
                                break;
                        }
                    }
                    if (shouldDelete)
                    {
                        this.Remove(o);
                        // One failing clause is enough, so the remaining clauses are skipped once
                        // the item is removed.
                        break;
                    }
                }
            }
            // Returns the same instance, now shortened, rather than a new collection.
            return this;
        }
		
		    
	}
}
