/*
 * Maps the InternetColor table to a record class and a list class built on SubSonic's ActiveRecord
 * and ActiveList. The table holds an int identity, an int color code, an optional name and two
 * timestamps. The first access to Schema, or any constructor, builds the column schema once and
 * registers it with the Calletor provider. Typed properties then read and write column values by
 * the names in Columns. Static Insert and Update build a record and save it under the web user or
 * thread principal name, and InternetLogRecords follows the color code to related log rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
namespace Calletor{
    /// <summary>
    /// Strongly-typed collection for the InternetColor class.
    /// </summary>
    [Serializable]
    public class InternetColorCollection : ActiveList<InternetColor, InternetColorCollection>
    {
        public InternetColorCollection() {}

        public InternetColorCollection Filter()
        {
            // Goes from the last record to the first so a removal never skips an unvisited record;
            // of 4 records, removing index 3 leaves 0 to 2 in place. A record is removed at its
            // first failing Equals condition and is checked no further; other comparison kinds
            // never remove.
            for (int index = this.Count - 1; index > -1; index--)
            {
                InternetColor record = this[index];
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
                                // Compares boxed values, so both type and value must match: an int
                                // column never equals a long parameter of the same number. A null
                                // property value equals only a null parameter.
                                if (!object.Equals(value, where.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(record);
                        break;
                    }
                }
            }
            return this;
        }
    }

    /// <summary>
    /// This is an ActiveRecord class which wraps the InternetColor table.
    /// </summary>
    [Serializable]
    public class InternetColor : ActiveRecord<InternetColor>, IActiveRecord, IRecordBase
    {
        /// <summary>
        /// SetSQLProps runs first so the schema exists before defaults are applied; MarkNew then
        /// makes Save insert.
        /// </summary>
        public InternetColor()
        {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }

        private void InitSetDefaults() { SetDefaults(); }

        /// <summary>
        /// Unlike the parameterless constructor, passing false applies no defaults at all; passing
        /// true applies the database defaults through ForceDefaults.
        /// </summary>
        public InternetColor(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
                ForceDefaults();
            MarkNew();
        }

        /// <summary>
        /// Loads by the primary key, which the schema sets on ColorCode, not on InternetColorID.
        /// </summary>
        public InternetColor(object keyID)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByKey(keyID);
        }

        /// <summary>
        /// Loads by matching the named column against the given value.
        /// </summary>
        public InternetColor(string columnName, object columnValue)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }

        protected static void SetSQLProps() { GetTableSchema(); }

        public static Query CreateQuery() { return new Query(Schema); }

        /// <summary>
        /// Builds the schema lazily on first read, so static members such as CreateQuery and the
        /// column properties work before any instance exists.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema()
        {
            // The guard ensures the schema is built and registered only once for the type; later
            // calls do nothing.
            if(!IsSchemaInitialized)
            {
                TableSchema.Table schema = new TableSchema.Table("InternetColor", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";

                // InternetColorID is an identity (AutoIncrement) but not the primary key. The
                // database assigns it on insert, and lookups by key use ColorCode instead.
                TableSchema.TableColumn colvarInternetColorID = new TableSchema.TableColumn(schema);
                colvarInternetColorID.ColumnName = "InternetColorID";
                colvarInternetColorID.DataType = DbType.Int32;
                colvarInternetColorID.MaxLength = 0;
                colvarInternetColorID.AutoIncrement = true;
                colvarInternetColorID.IsNullable = false;
                colvarInternetColorID.IsPrimaryKey = false;
                colvarInternetColorID.IsForeignKey = false;
                colvarInternetColorID.IsReadOnly = false;
                colvarInternetColorID.DefaultSetting = @"";
                colvarInternetColorID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetColorID);

                TableSchema.TableColumn colvarColorCode = new TableSchema.TableColumn(schema);
                colvarColorCode.ColumnName = "ColorCode";
                colvarColorCode.DataType = DbType.Int32;
                colvarColorCode.MaxLength = 0;
                colvarColorCode.AutoIncrement = false;
                colvarColorCode.IsNullable = false;
                colvarColorCode.IsPrimaryKey = true;
                colvarColorCode.IsForeignKey = false;
                colvarColorCode.IsReadOnly = false;
                colvarColorCode.DefaultSetting = @"";
                colvarColorCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarColorCode);

                // ColorName is the only nullable column, an ANSI string of up to 50 characters.
                TableSchema.TableColumn colvarColorName = new TableSchema.TableColumn(schema);
                colvarColorName.ColumnName = "ColorName";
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

                // Neither timestamp column is nullable or has a default setting, so Insert and
                // Update take both as arguments.
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                colvarDateAdded.DefaultSetting = @"";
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
                colvarDateModified.DefaultSetting = @"";
                colvarDateModified.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateModified);

                // Registered under "Calletor" so other queries on this table reuse this same
                // schema object.
                BaseSchema = schema;
                DataService.Providers["Calletor"].AddSchema("InternetColor",schema);
            }
        }

        /// <summary>
        /// Each property reads or writes its column through GetColumnValue and SetColumnValue,
        /// using the name in Columns. It is serialized as an XML attribute of the same name.
        /// </summary>
        [XmlAttribute("InternetColorID")]
        [Bindable(true)]
        public int InternetColorID
        {
            get { return GetColumnValue<int>(Columns.InternetColorID); }
            set { SetColumnValue(Columns.InternetColorID, value); }
        }

        [XmlAttribute("ColorCode")]
        [Bindable(true)]
        public int ColorCode
        {
            get { return GetColumnValue<int>(Columns.ColorCode); }
            set { SetColumnValue(Columns.ColorCode, value); }
        }

        [XmlAttribute("ColorName")]
        [Bindable(true)]
        public string ColorName
        {
            get { return GetColumnValue<string>(Columns.ColorName); }
            set { SetColumnValue(Columns.ColorName, value); }
        }

        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded
        {
            get { return GetColumnValue<DateTime>(Columns.DateAdded); }
            set { SetColumnValue(Columns.DateAdded, value); }
        }

        [XmlAttribute("DateModified")]
        [Bindable(true)]
        public DateTime DateModified
        {
            get { return GetColumnValue<DateTime>(Columns.DateModified); }
            set { SetColumnValue(Columns.DateModified, value); }
        }

        protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            SetPKValues();
        }

        /// <summary>
        /// Runs a new query on each call and returns the InternetLog rows whose ColorCode equals
        /// this record's ColorCode; the link is by color code, not by InternetColorID.
        /// </summary>
        public InternetLogCollection InternetLogRecords()
        {
            return new InternetLogCollection().Where(InternetLog.Columns.ColorCode, ColorCode).Load();
        }

        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        public static void Insert(int varColorCode,string varColorName,DateTime varDateAdded,DateTime varDateModified)
        {
            // InternetColorID is not set here, since the identity column is filled by the database
            // on insert.
            InternetColor item = new InternetColor();

            item.ColorCode = varColorCode;

            item.ColorName = varColorName;

            item.DateAdded = varDateAdded;

            item.DateModified = varDateModified;

            // Saves under the current request's user name inside a web request, and under the
            // thread principal's name otherwise.
            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        public static void Update(int varInternetColorID,int varColorCode,string varColorName,DateTime varDateAdded,DateTime varDateModified)
        {
            // Builds a fresh record and sets every column, including InternetColorID, then clears
            // IsNew so Save writes an update rather than an insert. The row is matched by the
            // schema's primary key, ColorCode.
            InternetColor item = new InternetColor();

            item.InternetColorID = varInternetColorID;

            item.ColorCode = varColorCode;

            item.ColorName = varColorName;

            item.DateAdded = varDateAdded;

            item.DateModified = varDateModified;

            item.IsNew = false;
            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// These accessors index Schema.Columns by position, so they depend on the order
        /// GetTableSchema adds the columns: 0 InternetColorID, 1 ColorCode, 2 ColorName, 3
        /// DateAdded, 4 DateModified.
        /// </summary>
        public static TableSchema.TableColumn InternetColorIDColumn
        {
            get { return Schema.Columns[0]; }
        }

        public static TableSchema.TableColumn ColorCodeColumn
        {
            get { return Schema.Columns[1]; }
        }

        public static TableSchema.TableColumn ColorNameColumn
        {
            get { return Schema.Columns[2]; }
        }

        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[3]; }
        }

        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[4]; }
        }

        public void SetPKValues()
        {
        }

        /// <summary>
        /// Saves only this record; no related rows are saved with it.
        /// </summary>
        public void DeepSave()
        {
            Save();
        }

        /// <summary>
        /// Column names as plain strings. Each must match a ColumnName set in GetTableSchema,
        /// because the properties look up columns by these values.
        /// </summary>
        public struct Columns
        {
            public static string InternetColorID = @"InternetColorID";
            public static string ColorCode = @"ColorCode";
            public static string ColorName = @"ColorName";
            public static string DateAdded = @"DateAdded";
            public static string DateModified = @"DateModified";
        }
    }
}
