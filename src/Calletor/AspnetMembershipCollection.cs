/*
 * Filters a loaded list of membership records in memory against the where conditions already added
 * to the list, without querying the database again. Filter walks the records from last to first,
 * drops each one that fails an Equals condition, and returns the same list.
 */
using System;
using SubSonic;
namespace Calletor{
    /// <summary>
    /// Strongly-typed collection for the AspnetMembership class.
    /// </summary>
    [Serializable]
    public class AspnetMembershipCollection : ActiveList<AspnetMembership, AspnetMembershipCollection>
    {
        public AspnetMembershipCollection() {}

        public AspnetMembershipCollection Filter()
        {
            // Walks backward so that a removal shifts only indices already visited; with 3
            // records, removing index 2 leaves indices 0 and 1 untouched.
            for (int index = this.Count - 1; index > -1; index--)
            {
                AspnetMembership record = this[index];
                foreach (SubSonic.Where where in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo property = record.GetType().GetProperty(where.ColumnName);
                    if (property.CanRead)
                    {
                        object value = property.GetValue(record, null);
                        switch (where.Comparison)
                        {
                            case Comparison.Equals:
                                // Type-sensitive boxed equality, so a value of a different numeric
                                // type never matches; a null value matches only a null parameter.
                                if (!object.Equals(value, where.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        // Only Equals conditions can remove a record. The break stops checking a
                        // record's other conditions once it is gone.
                        this.Remove(record);
                        break;
                    }
                }
            }
            return this;
        }
    }
}
