/*
 * Maps one row of the dbo Carrier table, in the data provider named Calletor, onto a SubSonic
 * ActiveRecord object with five typed column properties. Every constructor calls SetSQLProps
 * first. This builds the shared static table schema and registers it with the provider once,
 * before any row is created, loaded or saved. Property getters and setters read and write column
 * values through the names in the nested Columns struct. The static Insert and Update helpers fill
 * a fresh instance and save it under the current web or thread user's name, and OutdoorLogRecords
 * follows CarrierCode to the matching OutdoorLog rows.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

using SubSonic;

namespace Calletor{
	/// <summary>
	/// ActiveRecord class which wraps the Carrier table.
	/// </summary>
	[Serializable]
	public class Carrier : ActiveRecord<Carrier>
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// Builds an empty record for insertion: the schema first, then the values from
		/// SetDefaults, then MarkNew so that a later Save inserts rather than updates.
		/// </summary>
		public Carrier()
		{
		   SetSQLProps();
		   InitSetDefaults();
		   MarkNew();
		}
		
		/// <summary>
		/// Shared by the parameterless, keyed and column constructors so they all apply the same
		/// default step.
		/// </summary>
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Unlike the parameterless constructor, this skips SetDefaults: when useDatabaseDefaults
		/// is true ForceDefaults supplies the defaults instead, and when it is false the values are
		/// left unset before MarkNew.
		/// </summary>
		public Carrier(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if (useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Loads an existing row by its primary key value, which in this schema is CarrierCode, not
		/// CarrierID; MarkNew is not called here.
		/// </summary>
		public Carrier(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads a row whose named column equals the given value; the name should be one of the
		/// strings in Columns.
		/// </summary>
		public Carrier(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Every constructor calls this first, because column reads and writes depend on BaseSchema
		/// being set.
		/// </summary>
		protected static void SetSQLProps() {GetTableSchema();}
		
		#endregion
		
		#region Schema Accessor
		
		/// <summary>
		/// Goes through Schema, so the query works even if no Carrier instance has been built yet.
		/// </summary>
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}
		
		/// <summary>
		/// Builds the schema lazily on first access, so static callers such as CreateQuery and the
		/// column accessors work before any constructor has run.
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
		
		/// <summary>
		/// Builds the column list once per process, guarded by IsSchemaInitialized. It then stores
		/// the list in BaseSchema and registers it under the name Carrier with the Calletor
		/// provider so queries elsewhere can find it. The order of the Add calls fixes the indexes
		/// 0 to 4 used by the column accessor properties further down.
		/// </summary>
		private static void GetTableSchema() 
		{
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("Carrier", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarCarrierID = new TableSchema.TableColumn(schema);
                colvarCarrierID.ColumnName = "CarrierID";
                colvarCarrierID.DataType = DbType.Int32;
                colvarCarrierID.MaxLength = 0;
                // CarrierID is the identity column filled by the database, but it is not the key;
                // CarrierCode below carries IsPrimaryKey, so key lookups and updates go by the
                // code.
                colvarCarrierID.AutoIncrement = true;
                colvarCarrierID.IsNullable = false;
                colvarCarrierID.IsPrimaryKey = false;
                colvarCarrierID.IsForeignKey = false;
                colvarCarrierID.IsReadOnly = false;
                colvarCarrierID.DefaultSetting = @"";
                colvarCarrierID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCarrierID);
                
                TableSchema.TableColumn colvarCarrierCode = new TableSchema.TableColumn(schema);
                colvarCarrierCode.ColumnName = "CarrierCode";
                colvarCarrierCode.DataType = DbType.Int32;
                colvarCarrierCode.MaxLength = 0;
                colvarCarrierCode.AutoIncrement = false;
                colvarCarrierCode.IsNullable = false;
                colvarCarrierCode.IsPrimaryKey = true;
                colvarCarrierCode.IsForeignKey = false;
                colvarCarrierCode.IsReadOnly = false;
                colvarCarrierCode.DefaultSetting = @"";
                colvarCarrierCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCarrierCode);
                
                TableSchema.TableColumn colvarCarrierName = new TableSchema.TableColumn(schema);
                colvarCarrierName.ColumnName = "CarrierName";
                colvarCarrierName.DataType = DbType.AnsiString;
                // Ansi (non-Unicode) text of at most 200 characters, and the only column in this
                // table allowed to be null.
                colvarCarrierName.MaxLength = 200;
                colvarCarrierName.AutoIncrement = false;
                colvarCarrierName.IsNullable = true;
                colvarCarrierName.IsPrimaryKey = false;
                colvarCarrierName.IsForeignKey = false;
                colvarCarrierName.IsReadOnly = false;
                colvarCarrierName.DefaultSetting = @"";
                colvarCarrierName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCarrierName);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                
                // getdate() is the SQL Server default, so the database stamps the current time
                // when no value is supplied.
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
                
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("Carrier",schema);
			}
		}
		#endregion
		
		#region Props
		
		  
		/// <summary>
		/// Each property reads and writes through the column name in Columns, so renaming a column
		/// means changing the schema and Columns together.
		/// </summary>
		[XmlAttribute("CarrierID")]
		[Bindable(true)]
		public int CarrierID 
		{
			get { return GetColumnValue<int>(Columns.CarrierID); }
			set { SetColumnValue(Columns.CarrierID, value); }
		}
		  
		[XmlAttribute("CarrierCode")]
		[Bindable(true)]
		public int CarrierCode 
		{
			get { return GetColumnValue<int>(Columns.CarrierCode); }
			set { SetColumnValue(Columns.CarrierCode, value); }
		}
		  
		[XmlAttribute("CarrierName")]
		[Bindable(true)]
		public string CarrierName 
		{
			get { return GetColumnValue<string>(Columns.CarrierName); }
			set { SetColumnValue(Columns.CarrierName, value); }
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
		
		
			
		
		#region ForeignKey Properties
		
		/// <summary>
		/// Returns a OutdoorLogCollection ActiveList of OutdoorLogCollection objects.
		/// </summary>
		public OutdoorLogCollection OutdoorLogRecords()
		{
			// Runs a new database query on each call, matching OutdoorLog rows on CarrierCode
			// rather than CarrierID.
			return new OutdoorLogCollection().Where(OutdoorLog.Columns.CarrierCode, CarrierCode).Load();
		}
		
		
		#endregion
        
        
		#region Object Persistence
		
		/// <summary>
		/// Runs SetPKValues after the base class has stored the key value, so any work done there
		/// sees the new key.
		/// </summary>
		protected override void SetPrimaryKey(object oValue)
		{
		    base.SetPrimaryKey(oValue);
            
            SetPKValues();
		}
		
		
		
		
        /// <summary>
        /// Creates new Carrier
        /// </summary>
		public static void Insert(int varCarrierCode,string varCarrierName,DateTime varDateAdded,DateTime varDateModified)
		{
			// Uses the parameterless constructor, so the record is marked new and Save inserts;
			// CarrierID is not set because the database assigns it.
			Carrier item = new Carrier();
			
			item.CarrierCode = varCarrierCode;
			
			item.CarrierName = varCarrierName;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
		    // The save is attributed to the signed-in web user when a request is in progress, and
		    // otherwise to the current thread's principal, such as in a background job.
		    if (System.Web.HttpContext.Current != null)
		        item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
		        item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}

        /// <summary>
        /// Updates an existing Carrier
        /// </summary>
		public static void Update(int varCarrierID,int varCarrierCode,string varCarrierName,DateTime varDateAdded,DateTime varDateModified)
		{
		    // A blank instance is filled with all five values, so the caller must pass every
		    // column, including both dates, or the stored values are overwritten with whatever is
		    // passed.
		    Carrier item = new Carrier();
		    
				item.CarrierID = varCarrierID;
				
				item.CarrierCode = varCarrierCode;
				
				item.CarrierName = varCarrierName;
				
				item.DateAdded = varDateAdded;
				
				item.DateModified = varDateModified;
				
			// IsNew set to false is what turns Save into an update of the row matching the
			// CarrierCode key instead of an insert.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
		        item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
		        item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
        #endregion
        
        #region Array Returns
        
        /// <summary>
        /// These accessors index the schema by position, relying on the Add order in
        /// GetTableSchema: 0 CarrierID, 1 CarrierCode, 2 CarrierName, 3 DateAdded, 4 DateModified.
        /// </summary>
        public static TableSchema.TableColumn CarrierIDColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn CarrierCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        public static TableSchema.TableColumn CarrierNameColumn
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
		/// The property accessors and queries such as OutdoorLogRecords use these names; each must
		/// equal the ColumnName set in GetTableSchema.
		/// </summary>
		public struct Columns
		{
			public static string CarrierID = @"CarrierID";
            
			public static string CarrierCode = @"CarrierCode";
            
			public static string CarrierName = @"CarrierName";
            
			public static string DateAdded = @"DateAdded";
            
			public static string DateModified = @"DateModified";
            
		}
		#endregion
		
		#region Update PK Collections

        /// <summary>
        /// Called from SetPrimaryKey each time the key is set.
        /// </summary>
        public void SetPKValues()
        {
}
        #endregion
    
        #region Deep Save

		/// <summary>
		/// Saves only this record; no related OutdoorLog rows are saved with it.
		/// </summary>
		public void DeepSave()
		{
			Save();
		
		}
		#endregion
	}
}
