/*
 * Narrows a loaded list of CommercialLog items in memory against its stored where conditions.
 * Filter reads each condition's column as a property by reflection, removes items that fail an
 * Equals condition, and returns the same list.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor
{
    /// <summary>
    /// Collection of CommercialLog
    /// </summary>
    [Serializable]
    public class CommercialLogCollection : ActiveList<CommercialLog, CommercialLogCollection>
    {	   
	    #region Constructors
	    
        public CommercialLogCollection() {}
        
        #endregion
        #region Methods
        
        public CommercialLogCollection Filter()
        {
            // Walking from the end means removing an item never shifts an unvisited one.
            for (int i = this.Count - 1; i > -1; i--)
            {
                CommercialLog o = this[i];
				
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);		
		            if (pi.CanRead)
                    {
			            object val = pi.GetValue(o, null); 
            		    // Only Equals conditions can remove an item; other comparisons leave it in
            		    // place.
            		    switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue)) {
                                    remove = true;
                                }
                                break;
				            
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        // The item is already gone, so its remaining conditions are skipped.
                        break;
                    }
                }
            }
            // The list is changed in place, so callers can chain on it.
            return this;
        }
        
        #endregion
    }
}
