/*
 * Maps the dbo InternetBody table of the Calletor provider as an active record. The first
 * construction or Schema read builds a column description once and registers it with the provider.
 * Typed properties then read and write values by column name through that schema. Constructors
 * differ in how a record starts: with defaults, with database defaults, or loaded by key or by a
 * column match. Static Insert and Update save single rows under the current user's name, and
 * InternetLogRecords queries log rows that share this record's code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is an ActiveRecord class which wraps the InternetBody table.
	/// </summary>
	[Serializable]
	public class InternetBody : ActiveRecord<InternetBody>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// A blank record for insertion. The schema is ensured first, then defaults are applied,
		/// and the record is marked new so Save inserts it.
		/// </summary>
		public InternetBody()
		{
		    SetSQLProps();
		    InitSetDefaults();
		    MarkNew();
		}
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// True forces the database default values onto the columns, while false applies no
		/// defaults at all. Either way the record is marked new.
		/// </summary>
		public InternetBody(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
        /// <summary>
        /// Loads an existing row by its key value. There is no MarkNew call, so the record's state
        /// comes from the load.
        /// </summary>
        public InternetBody(object keyID)
        {
            SetSQLProps();
            InitSetDefaults();
			LoadByKey(keyID);
		}
		 
        /// <summary>
        /// Loads the record whose named column equals the given value, after the schema and
        /// defaults are set up.
        /// </summary>
        public InternetBody(string columnName, object columnValue)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }
		
		/// <summary>
		/// Every constructor calls this first, so the shared schema exists before defaults are
		/// applied or a row is loaded.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Builds the schema on first access, so static helpers such as CreateQuery and the typed
		/// column accessors work before any instance exists.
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
		
		
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
		
        #endregion
        #region Schema Accessor

        private static void GetTableSchema() 
        {
            // The guard makes the build run only until the schema is initialized, and later
            // constructions reuse that one schema.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("InternetBody", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarInternetBodyID = new TableSchema.TableColumn(schema);
                colvarInternetBodyID.ColumnName = "InternetBodyID";
                colvarInternetBodyID.DataType = DbType.Int32;
                colvarInternetBodyID.MaxLength = 0;
                // The identity column is auto-incremented but is not the primary key;
                // InternetBodyCode below is.
                colvarInternetBodyID.AutoIncrement = true;
                colvarInternetBodyID.IsNullable = false;
                colvarInternetBodyID.IsPrimaryKey = false;
                colvarInternetBodyID.IsForeignKey = false;
                colvarInternetBodyID.IsReadOnly = false;
                colvarInternetBodyID.DefaultSetting = @"";
                colvarInternetBodyID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetBodyID);
                
                TableSchema.TableColumn colvarInternetBodyCode = new TableSchema.TableColumn(schema);
                colvarInternetBodyCode.ColumnName = "InternetBodyCode";
                colvarInternetBodyCode.DataType = DbType.Int32;
                colvarInternetBodyCode.MaxLength = 0;
                colvarInternetBodyCode.AutoIncrement = false;
                colvarInternetBodyCode.IsNullable = false;
                // As the primary key, this column is the one that key-based loads and the static
                // Update match on.
                colvarInternetBodyCode.IsPrimaryKey = true;
                colvarInternetBodyCode.IsForeignKey = false;
                colvarInternetBodyCode.IsReadOnly = false;
                colvarInternetBodyCode.DefaultSetting = @"";
                colvarInternetBodyCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetBodyCode);
                
                TableSchema.TableColumn colvarInternetBodyName = new TableSchema.TableColumn(schema);
                colvarInternetBodyName.ColumnName = "InternetBodyName";
                // Non-Unicode text of at most 200 characters, and the only nullable column in the
                // table.
                colvarInternetBodyName.DataType = DbType.AnsiString;
                colvarInternetBodyName.MaxLength = 200;
                colvarInternetBodyName.AutoIncrement = false;
                colvarInternetBodyName.IsNullable = true;
                colvarInternetBodyName.IsPrimaryKey = false;
                colvarInternetBodyName.IsForeignKey = false;
                colvarInternetBodyName.IsReadOnly = false;
                colvarInternetBodyName.DefaultSetting = @"";
                colvarInternetBodyName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetBodyName);
                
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
                
                
                // Once BaseSchema is assigned, the Schema getter stops rebuilding the description.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("InternetBody",schema);
            }
        }
        #endregion
        
        #region Props
        
		  
		[XmlAttribute("InternetBodyID")]
		[Bindable(true)]
		public int InternetBodyID 
		{
			// Each accessor goes through the Columns name strings. Renaming a column means
			// changing both its schema entry and its Columns field.
			get { return GetColumnValue<int>(Columns.InternetBodyID); }
			set { SetColumnValue(Columns.InternetBodyID, value); }
		}
		  
		[XmlAttribute("InternetBodyCode")]
		[Bindable(true)]
		public int InternetBodyCode 
		{
			get { return GetColumnValue<int>(Columns.InternetBodyCode); }
			set { SetColumnValue(Columns.InternetBodyCode, value); }
		}
		  
		[XmlAttribute("InternetBodyName")]
		[Bindable(true)]
		public string InternetBodyName 
		{
			get { return GetColumnValue<string>(Columns.InternetBodyName); }
			set { SetColumnValue(Columns.InternetBodyName, value); }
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
		
		#region PrimaryKey Methods		
		
        protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            
            // Called after the base class stores the key value. The method it calls has no
            // statements.
            SetPKValues();
        }
        
		
		#endregion
    
	    #region Relationship Properties

		
		public InternetLogCollection InternetLogRecords()
		{
			// Runs a new query on every call for log rows whose InternetBodyCode equals this
			// record's code. Nothing is cached, and an unsaved record queries with whatever code
			// it currently holds.
			return new InternetLogCollection().Where(InternetLog.Columns.InternetBodyCode, InternetBodyCode).Load();
		}
		#endregion
		
	
		#region static methods
		
        /// <summary>
        /// Builds a new record from the arguments and saves it. InternetBodyID is not set here
        /// because the database generates it.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public static void Insert(int varInternetBodyCode,string varInternetBodyName,DateTime varDateAdded,DateTime varDateModified)
	    {
		    InternetBody item = new InternetBody();
		    
            item.InternetBodyCode = varInternetBodyCode;
            
            item.InternetBodyName = varInternetBodyName;
            
            item.DateAdded = varDateAdded;
            
            item.DateModified = varDateModified;
            
	    
		    // The saving user's name comes from the web request when there is one, otherwise from
		    // the thread principal.
		    if (System.Web.HttpContext.Current != null)
			    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
			    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
	    }
	    
        
        [DataObjectMethod(DataObjectMethodType.Update, true)] 
	    public static void Update(int varInternetBodyID,int varInternetBodyCode,string varInternetBodyName,DateTime varDateAdded,DateTime varDateModified)
	    {
		    InternetBody item = new InternetBody();
		    
				item.InternetBodyID = varInternetBodyID;
			    
				item.InternetBodyCode = varInternetBodyCode;
			    
				item.InternetBodyName = varInternetBodyName;
			    
				item.DateAdded = varDateAdded;
			    
				item.DateModified = varDateModified;
			    
            // Clearing IsNew makes Save update the matching row instead of inserting. All five
            // columns are written from the arguments.
            item.IsNew = false;
	        if (System.Web.HttpContext.Current != null)
			    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
			    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        #endregion
        
        #region Typed Columns
        
        
        /// <summary>
        /// These accessors index by position, in the order GetTableSchema adds columns: 0 ID, 1
        /// Code, 2 Name, 3 DateAdded, 4 DateModified. Reordering those Add calls changes what each
        /// accessor returns.
        /// </summary>
        public static TableSchema.TableColumn InternetBodyIDColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn InternetBodyCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn InternetBodyNameColumn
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
        
        #region Columns Struct
        /// <summary>
        /// Column-name strings shared by the property accessors and by relation queries such as
        /// InternetLogRecords. Each must equal the ColumnName given in GetTableSchema.
        /// </summary>
        public struct Columns
        {
			
			
			
			 
			public static string InternetBodyID = @"InternetBodyID";
			 
			public static string InternetBodyCode = @"InternetBodyCode";
			 
			public static string InternetBodyName = @"InternetBodyName";
			 
			public static string DateAdded = @"DateAdded";
			 
			public static string DateModified = @"DateModified";
						
						
        }
        #endregion
        
        #region Update PK Collections
        
        public void SetPKValues()
        {
}
        #endregion
    
        #region Deep Save

		
		/// <summary>
		/// Saves only this record without a user name. No related log records are saved with it.
		/// </summary>
		public void DeepSave()
		{
			Save();
		
		}
        #endregion
	}
}
