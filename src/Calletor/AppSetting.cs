/*
 * Maps one row of the dbo.AppSetting table in the Calletor data service to a SubSonic ActiveRecord
 * with typed properties. Every constructor first calls SetSQLProps, which builds the column schema
 * and registers it with the provider, and the Schema property does the same lazily for static
 * callers. The properties read and write values by the names in the Columns struct, while the
 * typed column accessors pick schema columns by position, so both depend on the order in which
 * GetTableSchema adds columns. The static Insert and Update helpers build a record from their
 * arguments and save it under the current user's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{

	/// <summary>
	/// Strongly-typed record class for the AppSetting table.
	/// </summary>
    [Serializable]
	public class AppSetting : ActiveRecord<AppSetting>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// Creates an unsaved record with SetDefaults applied, marked new so that Save inserts it.
		/// </summary>
		public AppSetting()
		{
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Unlike the default constructor this skips SetDefaults; ForceDefaults is applied only
		/// when useDatabaseDefaults is true, and when it is false no defaults are set at all.
		/// </summary>
		public AppSetting(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Defaults are set before LoadByKey, so the values of the row whose AppSettingID equals
		/// keyID are loaded over them.
		/// </summary>
		public AppSetting(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads by any column, so columnName must be a table column name such as those held in
		/// Columns.
		/// </summary>
		public AppSetting(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		#region Schema and Query Accessor
		public static Query CreateQuery() { return new Query(Schema); }
		public static TableSchema.Table Schema
		{
			get
			{
				// Builds the schema on first access, so static queries work even before any record
				// has been constructed.
				if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		private static void GetTableSchema() 
		{
			// Skips the build when IsSchemaInitialized reports the schema already exists, so the
			// columns are added and registered with the provider only once.
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("AppSetting", TableType.Table, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
				//columns
				
				TableSchema.TableColumn colvarAppSettingID = new TableSchema.TableColumn(schema);
				// AppSettingID is the primary key and is not auto-incremented, so callers must
				// supply its value before an insert.
				colvarAppSettingID.ColumnName = "AppSettingID";
				colvarAppSettingID.DataType = DbType.Double;
				colvarAppSettingID.MaxLength = 0;
				colvarAppSettingID.AutoIncrement = false;
				colvarAppSettingID.IsNullable = false;
				colvarAppSettingID.IsPrimaryKey = true;
				colvarAppSettingID.IsForeignKey = false;
				colvarAppSettingID.IsReadOnly = false;
				colvarAppSettingID.DefaultSetting = @"";
				colvarAppSettingID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarAppSettingID);
				
				TableSchema.TableColumn colvarMasterKey = new TableSchema.TableColumn(schema);
				colvarMasterKey.ColumnName = "MasterKey";
				// MasterKey, KeyName and Value are all nullable ANSI strings of at most 100
				// characters.
				colvarMasterKey.DataType = DbType.AnsiString;
				colvarMasterKey.MaxLength = 100;
				colvarMasterKey.AutoIncrement = false;
				colvarMasterKey.IsNullable = true;
				colvarMasterKey.IsPrimaryKey = false;
				colvarMasterKey.IsForeignKey = false;
				colvarMasterKey.IsReadOnly = false;
				colvarMasterKey.DefaultSetting = @"";
				colvarMasterKey.ForeignKeyTableName = "";
				schema.Columns.Add(colvarMasterKey);
				
				TableSchema.TableColumn colvarKeyName = new TableSchema.TableColumn(schema);
				colvarKeyName.ColumnName = "KeyName";
				colvarKeyName.DataType = DbType.AnsiString;
				colvarKeyName.MaxLength = 100;
				colvarKeyName.AutoIncrement = false;
				colvarKeyName.IsNullable = true;
				colvarKeyName.IsPrimaryKey = false;
				colvarKeyName.IsForeignKey = false;
				colvarKeyName.IsReadOnly = false;
				colvarKeyName.DefaultSetting = @"";
				colvarKeyName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarKeyName);
				
				TableSchema.TableColumn colvarValue = new TableSchema.TableColumn(schema);
				colvarValue.ColumnName = "Value";
				colvarValue.DataType = DbType.AnsiString;
				colvarValue.MaxLength = 100;
				colvarValue.AutoIncrement = false;
				colvarValue.IsNullable = true;
				colvarValue.IsPrimaryKey = false;
				colvarValue.IsForeignKey = false;
				colvarValue.IsReadOnly = false;
				colvarValue.DefaultSetting = @"";
				colvarValue.ForeignKeyTableName = "";
				schema.Columns.Add(colvarValue);
				
				TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
				colvarDateAdded.ColumnName = "DateAdded";
				colvarDateAdded.DataType = DbType.DateTime;
				colvarDateAdded.MaxLength = 0;
				colvarDateAdded.AutoIncrement = false;
				colvarDateAdded.IsNullable = false;
				colvarDateAdded.IsPrimaryKey = false;
				colvarDateAdded.IsForeignKey = false;
				colvarDateAdded.IsReadOnly = false;
				// DateAdded and DateModified cannot be null and take a getdate() default in the
				// database.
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
				
				// Storing the schema in BaseSchema is what the Schema property and the typed
				// column accessors later read.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("AppSetting",schema);
			}
		}
		#endregion
		#region Props
		
		  
		[XmlAttribute("AppSettingID")]
		[Bindable(true)]
		public double AppSettingID 
		{
			get { return GetColumnValue<double>(Columns.AppSettingID); }
			set { SetColumnValue(Columns.AppSettingID, value); }
		}
		  
		[XmlAttribute("MasterKey")]
		[Bindable(true)]
		public string MasterKey 
		{
			get { return GetColumnValue<string>(Columns.MasterKey); }
			set { SetColumnValue(Columns.MasterKey, value); }
		}
		  
		[XmlAttribute("KeyName")]
		[Bindable(true)]
		public string KeyName 
		{
			get { return GetColumnValue<string>(Columns.KeyName); }
			set { SetColumnValue(Columns.KeyName, value); }
		}
		  
		/// <summary>
		/// Exposed as ValueX but bound to the database column Value through Columns.ValueX; the XML
		/// attribute still uses the name ValueX.
		/// </summary>
		[XmlAttribute("ValueX")]
		[Bindable(true)]
		public string ValueX 
		{
			get { return GetColumnValue<string>(Columns.ValueX); }
			set { SetColumnValue(Columns.ValueX, value); }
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
		
		
		
		//no ManyToMany tables defined (0)
		
		#region ObjectDataSource support
		
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		public static void Insert(double varAppSettingID,string varMasterKey,string varKeyName,string varValueX,DateTime varDateAdded,DateTime varDateModified)
		{
			// The default constructor runs SetDefaults and marks the record new; the assignments
			// below then overwrite every column.
			AppSetting item = new AppSetting();
			
			item.AppSettingID = varAppSettingID;
			
			item.MasterKey = varMasterKey;
			
			item.KeyName = varKeyName;
			
			item.ValueX = varValueX;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
		
			// The audit user name comes from the web request when one exists, otherwise from the
			// current thread's principal.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(double varAppSettingID,string varMasterKey,string varKeyName,string varValueX,DateTime varDateAdded,DateTime varDateModified)
		{
			// Builds a detached record instead of loading the existing row, so every column,
			// DateAdded included, is written from the arguments.
			AppSetting item = new AppSetting();
			
				item.AppSettingID = varAppSettingID;
			
				item.MasterKey = varMasterKey;
			
				item.KeyName = varKeyName;
			
				item.ValueX = varValueX;
			
				item.DateAdded = varDateAdded;
			
				item.DateModified = varDateModified;
			
			// Marks the record as existing so Save updates the row matching varAppSettingID
			// instead of inserting a new one.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		#endregion
		
        #region Typed Columns
        
        
        /// <summary>
        /// Index 0 is right only while AppSettingID is the first column added in GetTableSchema;
        /// the accessors below follow the same order, 1 for MasterKey through 5 for DateModified.
        /// </summary>
        public static TableSchema.TableColumn AppSettingIDColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn MasterKeyColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn KeyNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn ValueXColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        
        
        #endregion
		#region Columns Struct
		/// <summary>
		/// Column-name strings used by the property getters and setters; they are mutable static
		/// fields, not constants.
		/// </summary>
		public struct Columns
		{
			 public static string AppSettingID = @"AppSettingID";			
			  
			
			
			  
			public static string MasterKey = @"MasterKey";			
			  
			
			
			  
			public static string KeyName = @"KeyName";			
			  
			
			
			  
			/// <summary>
			/// The ValueX field holds the real column name Value.
			/// </summary>
			public static string ValueX = @"Value";			
			  
			
			
			  
			public static string DateAdded = @"DateAdded";			
			  
			
			
			  
			public static string DateModified = @"DateModified";			
			
			
		}
		#endregion
	}
}
