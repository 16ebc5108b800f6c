/*
 * Maps the dbo.PressColor table of the Calletor data provider to an active-record class and a
 * matching list class. The table description is built on first use by a constructor or the Schema
 * property and registered with the provider. Record properties then read and write values under
 * the column names kept in Columns. Static Insert and Update copy plain arguments onto a new
 * record and save it under the current web or thread user's name. PressLogRecords loads the
 * PressLog rows that share this record's ColorCode.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor {
    /// <summary>
    /// Strongly-typed collection for the PressColor class.
    /// </summary>
    [Serializable]
    public partial class PressColorCollection : ActiveList<PressColor, PressColorCollection> {
        public PressColorCollection() {
        }

        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>PressColorCollection</returns>
        public PressColorCollection Filter() {
            // Walking backwards keeps unvisited indices stable while items are removed; only
            // Equals clauses can remove an item, and one failing clause is enough.
            for (int i = this.Count - 1; i > -1; i--) {
                PressColor o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison) {
                            case SubSonic.Comparison.Equals:
                                // object.Equals compares the boxed values including their type, so
                                // a boxed long 5 does not equal an int column value of 5.
                                if (!object.Equals(val, w.ParameterValue)) {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
    }
    /// <summary>
    /// This is an ActiveRecord class which wraps the PressColor table.
    /// </summary>
    [Serializable]
    public partial class PressColor : ActiveRecord<PressColor>, IActiveRecord {
        #region .ctors and Default Settings
        /// <summary>
        /// A record built this way gets the class defaults and is marked new, so its first Save
        /// inserts it.
        /// </summary>
        public PressColor() {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }

        private void InitSetDefaults() { SetDefaults(); }

        /// <summary>
        /// SetDefaults is skipped here; ForceDefaults supplies values only when useDatabaseDefaults
        /// is true, and with false no defaults are applied by this constructor.
        /// </summary>
        public PressColor(bool useDatabaseDefaults) {
            SetSQLProps();
            if (useDatabaseDefaults)
                ForceDefaults();
            MarkNew();
        }

        /// <summary>
        /// Defaults are set before the load, so any column the loaded row supplies replaces its
        /// default.
        /// </summary>
        public PressColor(object keyID) {
            SetSQLProps();
            InitSetDefaults();
            LoadByKey(keyID);
        }

        public PressColor(string columnName, object columnValue) {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName, columnValue);
        }

        /// <summary>
        /// Every constructor calls this first so that the shared table schema exists before any
        /// column value is read or written.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }
        #endregion

        #region Schema and Query Accessor
        public static Query CreateQuery() {
            return new Query(Schema);
        }
        public static TableSchema.Table Schema {
            // BaseSchema is null until the first build, so reading Schema before any instance
            // exists still builds the schema.
            get {
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema() {
            // The IsSchemaInitialized check makes the build and the provider registration happen
            // once; later calls return without doing either.
            if (!IsSchemaInitialized) {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("PressColor", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                TableSchema.TableColumn colvarPressColorID = new TableSchema.TableColumn(schema);
                colvarPressColorID.ColumnName = "PressColorID";
                colvarPressColorID.DataType = DbType.Int32;
                colvarPressColorID.MaxLength = 0;
                // PressColorID is generated by the database yet is not flagged as the key;
                // ColorCode carries the primary-key flag below.
                colvarPressColorID.AutoIncrement = true;
                colvarPressColorID.IsNullable = false;
                colvarPressColorID.IsPrimaryKey = false;
                colvarPressColorID.IsForeignKey = false;
                colvarPressColorID.IsReadOnly = false;
                colvarPressColorID.DefaultSetting = @"";
                colvarPressColorID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPressColorID);

                TableSchema.TableColumn colvarColorCode = new TableSchema.TableColumn(schema);
                colvarColorCode.ColumnName = "ColorCode";
                colvarColorCode.DataType = DbType.Int32;
                colvarColorCode.MaxLength = 0;
                colvarColorCode.AutoIncrement = false;
                colvarColorCode.IsNullable = false;
                // ColorCode is the column marked as primary key, and PressLogRecords also matches
                // PressLog rows on it.
                colvarColorCode.IsPrimaryKey = true;
                colvarColorCode.IsForeignKey = false;
                colvarColorCode.IsReadOnly = false;
                colvarColorCode.DefaultSetting = @"";
                colvarColorCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarColorCode);

                TableSchema.TableColumn colvarColorName = new TableSchema.TableColumn(schema);
                colvarColorName.ColumnName = "ColorName";
                // AnsiString with MaxLength 50 describes a non-Unicode text column of up to 50
                // characters, and this column may be null.
                colvarColorName.DataType = DbType.AnsiString;
                colvarColorName.MaxLength = 50;
                colvarColorName.AutoIncrement = false;
                colvarColorName.IsNullable = true;
                colvarColorName.IsPrimaryKey = false;
                colvarColorName.IsForeignKey = false;
                colvarColorName.IsReadOnly = false;
                colvarColorName.DefaultSetting = @"";
                colvarColorName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarColorName);

                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;

                // The default is SQL Server expression text that yields the current server time
                // when the column is left out of an insert.
                colvarDateAdded.DefaultSetting = @"(getdate())";
                colvarDateAdded.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAdded);

                TableSchema.TableColumn colvarDateModified = new TableSchema.TableColumn(schema);
                colvarDateModified.ColumnName = "DateModified";
                colvarDateModified.DataType = DbType.DateTime;
                colvarDateModified.MaxLength = 0;
                colvarDateModified.AutoIncrement = false;
                colvarDateModified.IsNullable = false;
                colvarDateModified.IsPrimaryKey = false;
                colvarDateModified.IsForeignKey = false;
                colvarDateModified.IsReadOnly = false;

                colvarDateModified.DefaultSetting = @"(getdate())";
                colvarDateModified.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateModified);

                // The finished schema is stored as the shared BaseSchema that Schema returns and
                // is registered under the table name with the Calletor provider.
                BaseSchema = schema;
                DataService.Providers["Calletor"].AddSchema("PressColor", schema);
            }
        }
        #endregion

        #region Props

        [XmlAttribute("PressColorID")]
        [Bindable(true)]
        public int PressColorID {
            // Each property reads and writes the base record's column store under the matching
            // Columns name, so that name must equal the ColumnName set in GetTableSchema.
            get { return GetColumnValue<int>(Columns.PressColorID); }
            set { SetColumnValue(Columns.PressColorID, value); }
        }

        [XmlAttribute("ColorCode")]
        [Bindable(true)]
        public int ColorCode {
            get { return GetColumnValue<int>(Columns.ColorCode); }
            set { SetColumnValue(Columns.ColorCode, value); }
        }

        [XmlAttribute("ColorName")]
        [Bindable(true)]
        public string ColorName {
            get { return GetColumnValue<string>(Columns.ColorName); }
            set { SetColumnValue(Columns.ColorName, value); }
        }

        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded {
            get { return GetColumnValue<DateTime>(Columns.DateAdded); }
            set { SetColumnValue(Columns.DateAdded, value); }
        }

        [XmlAttribute("DateModified")]
        [Bindable(true)]
        public DateTime DateModified {
            get { return GetColumnValue<DateTime>(Columns.DateModified); }
            set { SetColumnValue(Columns.DateModified, value); }
        }

        protected override void SetPrimaryKey(object oValue) {
            base.SetPrimaryKey(oValue);
            SetPKValues();
        }


        #endregion

        #region Relationship Properties

        public PressLogCollection PressLogRecords() {
            // A fresh query runs on every call and returns the PressLog rows whose ColorCode
            // equals this record's ColorCode; nothing is cached.
            return new PressLogCollection().Where(PressLog.Columns.ColorCode, ColorCode).Load();
        }


        #endregion

        #region ForeignKey Properties

        //no foreign key tables defined (0)


        #endregion

        #region ManyToMany Properties

        #endregion

        #region ActiveRecord methods

        //no ManyToMany tables defined (0)


        //no DomainClass methods defined (0)
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// You pass in an object that was created based on the generated 
        /// class, but without the PrimaryKey value.
        /// Example: 
        /// Insert(myObj);
        /// </summary>
        public static void Insert(int varColorCode, string varColorName, DateTime varDateAdded, DateTime varDateModified) {
            // The new record starts with the class defaults, then each argument overwrites its
            // column; PressColorID is left for the database to generate.
            PressColor item = new PressColor();

            item.ColorCode = varColorCode;

            item.ColorName = varColorName;

            item.DateAdded = varDateAdded;

            item.DateModified = varDateModified;

            // The save is stamped with the web request's user when one exists, otherwise with the
            // thread principal's name.
            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// You pass in an object that was created based on the generated 
        /// class, including the PrimaryKey value.
        /// Example: 
        /// Update(myObj);
        /// </summary>
        public static void Update(int varPressColorID, int varColorCode, string varColorName, DateTime varDateAdded, DateTime varDateModified) {
            PressColor item = new PressColor();

            item.PressColorID = varPressColorID;

            item.ColorCode = varColorCode;

            item.ColorName = varColorName;

            item.DateAdded = varDateAdded;

            item.DateModified = varDateModified;

            // Clearing IsNew makes Save issue an update for the record described by these values
            // instead of an insert, without reading the existing row first.
            item.IsNew = false;

            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        #endregion

        #region Typed Columns

        public static TableSchema.TableColumn PressColorIDColumn {
            // These indices follow the order in which GetTableSchema adds the columns, so
            // reordering those additions changes what each accessor returns.
            get { return Schema.Columns[0]; }
        }

        public static TableSchema.TableColumn ColorCodeColumn {
            get { return Schema.Columns[1]; }
        }

        public static TableSchema.TableColumn ColorNameColumn {
            get { return Schema.Columns[2]; }
        }

        public static TableSchema.TableColumn DateAddedColumn {
            get { return Schema.Columns[3]; }
        }

        public static TableSchema.TableColumn DateModifiedColumn {
            get { return Schema.Columns[4]; }
        }

        #endregion
        #region Columns Struct
        public struct Columns {
            /// <summary>
            /// These strings are the keys every property passes to GetColumnValue and
            /// SetColumnValue, and they match the ColumnName values set in GetTableSchema.
            /// </summary>
            public static string PressColorID = @"PressColorID";

            public static string ColorCode = @"ColorCode";

            public static string ColorName = @"ColorName";

            public static string DateAdded = @"DateAdded";

            public static string DateModified = @"DateModified";
        }

        #endregion

        #region Update PK Collections

        public void SetPKValues() {
        }
        #endregion

        #region Deep Save

        public void DeepSave() {
            // Only this record is saved; related PressLog rows are not saved along with it.
            Save();
        }

        #endregion
    }
}
