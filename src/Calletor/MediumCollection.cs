/*
 * Keeps only the Medium items that satisfy the list's where clauses, checked in memory. Filter
 * reads each clause's column as a property by reflection, compares it with the clause's parameter
 * and removes failing items from the same list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the Medium class.
	/// </summary>
    [Serializable]
	public class MediumCollection : ActiveList<Medium, MediumCollection>
	{	   
		public MediumCollection() {}
        /// <summary>
        /// Changes this collection in place and returns the same instance. Only the Equals
        /// comparison removes anything; an item with clauses of any other comparison stays in the
        /// list.
        /// </summary>
        public MediumCollection Filter()
        {
            // Walks from the end so that removing item i does not shift the indexes still to be
            // visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Medium o = this[i];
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
                                // Boxed Equals needs the value types to match exactly, and a null
                                // property value equals only a null parameter.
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
                        // The item is already gone, so its remaining clauses are skipped.
                        break;
                    }
                }
            }
            return this;
        }
		
		
	}
}
