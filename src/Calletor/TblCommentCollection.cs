/*
 * Adds an in-memory Filter to the SubSonic comment list. It drops items that fail the list's
 * stored Where conditions, reading each condition's column through reflection as a
 * case-insensitive public property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace Calletor
{
	#region TblCommentCollection
	/// <summary>
	/// Collection of TblComment
	/// </summary>
	[Serializable]
	public class TblCommentCollection : SubSonic.ActiveList<TblComment, TblCommentCollection>
	{	  
		#region Constructors
		public TblCommentCollection() { }

		public TblCommentCollection Filter() 
		{
		    // Walks from the last index down, so removing an item never shifts one that has not
		    // been visited yet.
		    for (int i = this.Count - 1; i > -1; i--)
		    {
		        TblComment o = this[i];
		        foreach (SubSonic.Where w in this.wheres)
		        {
		            bool remove = false;
		            System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

		            if (pi.CanRead)
		            {
		                object val = pi.GetValue(o, null);
		                // Only Equals conditions are checked, and an item passes any other
		                // comparison type. The first failed condition removes the item and stops
		                // checking it.
		                switch (w.Comparison)
		                {
		                    case SubSonic.Comparison.Equals:
		                        if (!object.Equals(val, w.ParameterValue))
		                            remove = true;
		                        break;

		                }
		            }

		            if (remove)
		            {
		                this.Remove(o);
		                break;
		            }
		        }
		    }
		    return this;
		}	
		#endregion
		
		
	}
    #endregion
}
