/*
 * Maps the dbo TypeOfBuy table of the Calletor data provider to a SubSonic ActiveRecord, plus a
 * list type that can filter loaded records in memory. The table's column layout is built once into
 * a static schema and registered with the provider, and constructors, queries and typed column
 * accessors all read it. Property getters and setters go through the base record's column store by
 * name. Static Insert and Update build a record, fill every column and save it under the current
 * web or thread user. Related CommercialLog rows are found through TypeOfBuyCode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the TypeOfBuy class.
	/// </summary>
    [Serializable]
	public class TypeOfBuyCollection : ActiveList<TypeOfBuy, TypeOfBuyCollection>
	{	   
		public TypeOfBuyCollection() {}
        
        /// <summary>
		/// Filters an existing collection based on the set criteria. This is an in-memory filter
		/// </summary>
        /// <returns>TypeOfBuyCollection</returns>
		public TypeOfBuyCollection Filter()
        {
            // Runs from the last item down so removing an item does not shift the ones still to be
            // checked.
            for (int i = this.Count - 1; i > -1; i--)
            {
                TypeOfBuy o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // This GetProperty call has no IgnoreCase flag, so ColumnName must match the
                    // public property name's case exactly.
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            // Equals is the only comparison applied; a condition with any other
                            // comparison never removes an item.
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
                        break;
                    }
                }
            }
            return this;
        }
    }
    /// <summary>
	/// This is an ActiveRecord class which wraps the TypeOfBuy table.
	/// </summary>
    [Serializable]
	public class TypeOfBuy : ActiveRecord<TypeOfBuy>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// Builds a new record: defaults are applied in code, then MarkNew makes the next Save an
		/// insert.
		/// </summary>
		public TypeOfBuy()
		{
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Passing true fills columns from the database defaults through ForceDefaults; passing
		/// false leaves them unset, and either way the record is marked new.
		/// </summary>
		public TypeOfBuy(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Sets up the schema and code defaults, then loads the row whose key equals keyID; this
		/// constructor does not mark the record new.
		/// </summary>
		public TypeOfBuy(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Works like the key constructor but loads the row where columnName equals columnValue;
		/// names are the strings in the Columns struct.
		/// </summary>
		public TypeOfBuy(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		
		#region Schema Accessor

        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
		
		/// <summary>
		/// Builds the schema on first access, so static helpers such as CreateQuery work before any
		/// record is constructed.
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
            // The IsSchemaInitialized guard keeps the table from being described and registered
            // with the provider more than once.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("TypeOfBuy", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarTypeOfBuyID = new TableSchema.TableColumn(schema);
                colvarTypeOfBuyID.ColumnName = "TypeOfBuyID";
                colvarTypeOfBuyID.DataType = DbType.Int32;
                colvarTypeOfBuyID.MaxLength = 0;
                colvarTypeOfBuyID.AutoIncrement = true;
                colvarTypeOfBuyID.IsNullable = false;
                // TypeOfBuyID is an auto-incremented identity but not the key; the primary key
                // flag is set on TypeOfBuyCode below, so key-based operations work against the
                // code.
                colvarTypeOfBuyID.IsPrimaryKey = false;
                colvarTypeOfBuyID.IsForeignKey = false;
                colvarTypeOfBuyID.IsReadOnly = false;
                colvarTypeOfBuyID.DefaultSetting = @"";
                colvarTypeOfBuyID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTypeOfBuyID);
                
                TableSchema.TableColumn colvarTypeOfBuyCode = new TableSchema.TableColumn(schema);
                colvarTypeOfBuyCode.ColumnName = "TypeOfBuyCode";
                colvarTypeOfBuyCode.DataType = DbType.Int32;
                colvarTypeOfBuyCode.MaxLength = 0;
                colvarTypeOfBuyCode.AutoIncrement = false;
                colvarTypeOfBuyCode.IsNullable = false;
                colvarTypeOfBuyCode.IsPrimaryKey = true;
                colvarTypeOfBuyCode.IsForeignKey = false;
                colvarTypeOfBuyCode.IsReadOnly = false;
                colvarTypeOfBuyCode.DefaultSetting = @"";
                colvarTypeOfBuyCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTypeOfBuyCode);
                
                TableSchema.TableColumn colvarTypeOfBuyName = new TableSchema.TableColumn(schema);
                colvarTypeOfBuyName.ColumnName = "TypeOfBuyName";
                colvarTypeOfBuyName.DataType = DbType.AnsiString;
                colvarTypeOfBuyName.MaxLength = 255;
                colvarTypeOfBuyName.AutoIncrement = false;
                colvarTypeOfBuyName.IsNullable = true;
                colvarTypeOfBuyName.IsPrimaryKey = false;
                colvarTypeOfBuyName.IsForeignKey = false;
                colvarTypeOfBuyName.IsReadOnly = false;
                colvarTypeOfBuyName.DefaultSetting = @"";
                colvarTypeOfBuyName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTypeOfBuyName);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                // This default expression has the database supply the current time when a row is
                // inserted without a value; DateModified uses the same default.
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
                
                
                // The schema becomes the shared BaseSchema and is also added to the Calletor
                // provider under the table name so queries can resolve it.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("TypeOfBuy",schema);
            }
        }
        #endregion
        #region Props
        
          
		[XmlAttribute("TypeOfBuyID")]
		[Bindable(true)]
		public int TypeOfBuyID 
		{
			// Each property reads and writes the base record's column store by the name in
			// Columns, so those names must match the schema column names.
			get { return GetColumnValue<int>(Columns.TypeOfBuyID); }
			set { SetColumnValue(Columns.TypeOfBuyID, value); }
		}
		  
		[XmlAttribute("TypeOfBuyCode")]
		[Bindable(true)]
		public int TypeOfBuyCode 
		{
			get { return GetColumnValue<int>(Columns.TypeOfBuyCode); }
			set { SetColumnValue(Columns.TypeOfBuyCode, value); }
		}
		  
		[XmlAttribute("TypeOfBuyName")]
		[Bindable(true)]
		public string TypeOfBuyName 
		{
			get { return GetColumnValue<string>(Columns.TypeOfBuyName); }
			set { SetColumnValue(Columns.TypeOfBuyName, value); }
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
		
		#endregion
		
		
        //no foreign key tables defined (0)

		
		public CommercialLogCollection CommercialLogRecords()
		{
			// Builds and runs a query for CommercialLog rows whose TypeOfBuyCode equals this
			// record's code; a fresh list is loaded on every call.
			return new CommercialLogCollection().Where(CommercialLog.Columns.TypeOfBuyCode, TypeOfBuyCode).Load();
		}

		
		/// <summary>
		/// Left empty; SetPrimaryKey calls it after the base class sets the key.
		/// </summary>
		public void SetPKValues()
		{
		}
		
        #region Save/Delete/Other
        
		///<summary>
		///Inserts a record, can be used with the Object Data Source
		///</summary>
		public static void Insert(int varTypeOfBuyCode,string varTypeOfBuyName,DateTime varDateAdded,DateTime varDateModified)
		{
			// TypeOfBuyID is not set here, leaving it to the identity column on insert.
			TypeOfBuy item = new TypeOfBuy();
			item.TypeOfBuyCode = varTypeOfBuyCode;
			item.TypeOfBuyName = varTypeOfBuyName;
			item.DateAdded = varDateAdded;
			item.DateModified = varDateModified;
		
			// Outside a web request the save is credited to the thread principal's name instead of
			// the HTTP user.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		///<summary>
		///Updates a record, can be used with the Object Data Source
		///</summary>
		public static void Update(int varTypeOfBuyID,int varTypeOfBuyCode,string varTypeOfBuyName,DateTime varDateAdded,DateTime varDateModified)
		{
			TypeOfBuy item = new TypeOfBuy();
			item.TypeOfBuyID = varTypeOfBuyID;
			item.TypeOfBuyCode = varTypeOfBuyCode;
			item.TypeOfBuyName = varTypeOfBuyName;
			item.DateAdded = varDateAdded;
			item.DateModified = varDateModified;
			// Clearing IsNew makes Save issue an update for the row with the given key values
			// instead of an insert.
			item.IsNew = false;
		
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// No child records are saved with this type, so a deep save is just Save.
		/// </summary>
		public void DeepSave()
		{
			Save();
		}
        
        #endregion
        #region Typed Columns
        
        public static TableSchema.TableColumn TypeOfBuyIDColumn
        {
            // The index accessors rely on the order columns were added in GetTableSchema: 0 ID, 1
            // Code, 2 Name, 3 DateAdded, 4 DateModified.
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn TypeOfBuyCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        public static TableSchema.TableColumn TypeOfBuyNameColumn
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
        
        #endregion

		
		
		
        #region ActiveRecord overrides
        
		/// <summary>
		/// Lets SetPKValues run after the base key is set; with SetPKValues empty this behaves like
		/// the base method.
		/// </summary>
		protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            SetPKValues();
        }
        
        #endregion
        #region Columns Struct
		/// <summary>
		/// Column names as strings, shared by the property accessors, queries such as
		/// CommercialLogRecords and LoadByParam callers.
		/// </summary>
		public struct Columns
		{		
			 public static string TypeOfBuyID = @"TypeOfBuyID";			
			 public static string TypeOfBuyCode = @"TypeOfBuyCode";		
			 public static string TypeOfBuyName = @"TypeOfBuyName";		
			 public static string DateAdded = @"DateAdded";		
			 public static string DateModified = @"DateModified";	
		}
		#endregion
	}
}
