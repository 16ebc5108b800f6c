// Replaces SubSonic 2's collection classes: AbstractList<ItemType, ListType>, ReadOnlyList and ActiveList.
// A list loads the rows of its item's table that match its Where conditions, in the order given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace SubSonic
{
    [Serializable]
    public abstract class AbstractList<ItemType, ListType> : BindingList<ItemType>
        where ItemType : RecordBase<ItemType>, new()
        where ListType : AbstractList<ItemType, ListType>, new()
    {
        protected List<Where> wheres = new List<Where>();
        string orderBy;

        public ListType Where(string columnName, object value) =>
            Where(new Where { ColumnName = columnName, Comparison = Comparison.Equals, ParameterValue = value });

        public ListType Where(Where where)
        {
            wheres.Add(where);
            return (ListType)this;
        }

        /// <summary>Orders the next Load by the column, and the items already held.</summary>
        public ListType OrderByAsc(string columnName)
        {
            orderBy = columnName;
            var sorted = this.OrderBy(i => i.GetColumnValue(columnName)).ToList();
            ClearItems();
            sorted.ForEach(Add);
            return (ListType)this;
        }

        public ListType Load()
        {
            var q = new Query(RecordBase<ItemType>.Table);
            foreach (Where w in wheres) q.WHERE(w);
            if (orderBy != null) q.ORDER_BY(RecordBase<ItemType>.Table.Provider.Quote(orderBy));
            LoadAndCloseReader(q.ExecuteReader());
            return (ListType)this;
        }

        public void LoadAndCloseReader(IDataReader dataReader)
        {
            using (dataReader)
                while (dataReader.Read())
                {
                    var item = new ItemType();
                    item.Load(dataReader);
                    Add(item);
                }
        }

        /// <summary>The index of the first item whose column holds the key, or -1.</summary>
        public int Find(string columnName, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                object v = this[i].GetColumnValue(columnName);
                if (Equals(v, key) || (v != null && key != null && Convert.ToString(v) == Convert.ToString(key))) return i;
            }
            return -1;
        }
    }

    [Serializable]
    public abstract class ReadOnlyList<ItemType, ListType> : AbstractList<ItemType, ListType>
        where ItemType : ReadOnlyRecord<ItemType>, new()
        where ListType : ReadOnlyList<ItemType, ListType>, new() { }

    [Serializable]
    public abstract class ActiveList<ItemType, ListType> : ReadOnlyList<ItemType, ListType>
        where ItemType : ActiveRecord<ItemType>, new()
        where ListType : ActiveList<ItemType, ListType>, new() { }
}
