/*
 * Removes, in memory, each item of an already loaded ModuleX list that fails one of the
 * collection's where clauses. Each clause's column is read as a property of the same name by
 * reflection. Only equality clauses are evaluated; a clause with any other comparison never
 * removes an item.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor {
    /// <summary>
    /// Strongly-typed collection for the ModuleX class.
    /// </summary>
    [Serializable]
    public partial class ModuleXCollection : ActiveList<ModuleX, ModuleXCollection> {
        public ModuleXCollection() {
        }

        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>ModuleXCollection</returns>
        public ModuleXCollection Filter() {
            // The loop runs backwards so that removing the current item does not shift indices
            // still to be visited; for Count 3 it visits 2, 1, 0.
            for (int i = this.Count - 1; i > -1; i--) {
                ModuleX o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison) {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue)) {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        // One failed clause is enough, so the remaining clauses are skipped for
                        // this item.
                        break;
                    }
                }
            }
            return this;
        }
    }
}
