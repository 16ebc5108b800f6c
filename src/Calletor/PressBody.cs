/*
 * Maps the PressBody table for the SubSonic ActiveRecord layer, and adds a collection type that
 * filters loaded rows in memory. Each constructor calls SetSQLProps first, which builds the
 * five-column schema once and registers it with the "Calletor" provider, so the schema exists
 * before defaults are applied or a row is loaded. The typed properties read and write column
 * values by the names in the Columns struct. The static Insert and Update helpers fill a new
 * object from their arguments and save it under the name of the current web user or thread
 * principal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the PressBody class.
	/// </summary>
    [Serializable]
	public class PressBodyCollection : ActiveList<PressBody, PressBodyCollection>
	{	   
		public PressBodyCollection() {}
        /// <summary>
        /// Same in-place filter as the other generated collections: every item whose readable
        /// property fails an Equals clause is removed, and the list itself is returned.
        /// </summary>
        public PressBodyCollection Filter()
        {
            // Iterates backwards so removals do not skip the item that slides into a freed index.
            for (int i = this.Count - 1; i > -1; i--)
            {
                PressBody o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // Uses object.Equals on the boxed value, so the types must match
                                // as well: an int property never equals a long 5 or the string
                                // "5". A null property value equals only a null parameter.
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
                        // Stops checking clauses for an item that has already been removed.
                        break;
                    }
                }
            }
            return this;
        }
		
		
	}
	/// <summary>
	/// This is an ActiveRecord class which wraps the PressBody table.
	/// </summary>
	[Serializable]
	public class PressBody : ActiveRecord<PressBody>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// New, unsaved record with code-side defaults; MarkNew makes a later Save insert rather
		/// than update.
		/// </summary>
		public PressBody()
		{
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// When useDatabaseDefaults is false, SetDefaults is skipped as well, so the record starts
		/// with no defaults at all.
		/// </summary>
		public PressBody(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();      
		}
        
		/// <summary>
		/// Builds the schema and defaults, then fills the object from the row whose key equals
		/// keyID; MarkNew is not called here.
		/// </summary>
		public PressBody(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads the record whose columnName column equals columnValue, after the schema and
		/// defaults are in place.
		/// </summary>
		public PressBody(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Cheap to call repeatedly, because GetTableSchema does nothing once the schema is
		/// initialized.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		#region Schema and Query Accessor	
		public static Query CreateQuery() { return new Query(Schema); }
		/// <summary>
		/// Builds the schema on first access if no constructor has run yet, so static queries work
		/// without an instance.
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
		/// The schema marks PressBodyCode as the primary key, while PressBodyID is the
		/// auto-increment column and is not a key.
		/// </summary>
		private static void GetTableSchema() 
		{
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("PressBody", TableType.Table, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
				//columns
				
				TableSchema.TableColumn colvarPressBodyID = new TableSchema.TableColumn(schema);
				colvarPressBodyID.ColumnName = "PressBodyID";
				colvarPressBodyID.DataType = DbType.Int32;
				colvarPressBodyID.MaxLength = 0;
				colvarPressBodyID.AutoIncrement = true;
				colvarPressBodyID.IsNullable = false;
				colvarPressBodyID.IsPrimaryKey = false;
				colvarPressBodyID.IsForeignKey = false;
				colvarPressBodyID.IsReadOnly = false;
				colvarPressBodyID.DefaultSetting = @"";
				colvarPressBodyID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPressBodyID);
				
				TableSchema.TableColumn colvarPressBodyCode = new TableSchema.TableColumn(schema);
				colvarPressBodyCode.ColumnName = "PressBodyCode";
				colvarPressBodyCode.DataType = DbType.Int32;
				colvarPressBodyCode.MaxLength = 0;
				colvarPressBodyCode.AutoIncrement = false;
				colvarPressBodyCode.IsNullable = false;
				colvarPressBodyCode.IsPrimaryKey = true;
				colvarPressBodyCode.IsForeignKey = false;
				colvarPressBodyCode.IsReadOnly = false;
				colvarPressBodyCode.DefaultSetting = @"";
				colvarPressBodyCode.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPressBodyCode);
				
				TableSchema.TableColumn colvarPressBodyName = new TableSchema.TableColumn(schema);
				colvarPressBodyName.ColumnName = "PressBodyName";
				// A non-Unicode string of at most 200 characters; it is the only nullable column.
				colvarPressBodyName.DataType = DbType.AnsiString;
				colvarPressBodyName.MaxLength = 200;
				colvarPressBodyName.AutoIncrement = false;
				colvarPressBodyName.IsNullable = true;
				colvarPressBodyName.IsPrimaryKey = false;
				colvarPressBodyName.IsForeignKey = false;
				colvarPressBodyName.IsReadOnly = false;
				colvarPressBodyName.DefaultSetting = @"";
				colvarPressBodyName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPressBodyName);
				
				TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
				colvarDateAdded.ColumnName = "DateAdded";
				colvarDateAdded.DataType = DbType.DateTime;
				colvarDateAdded.MaxLength = 0;
				colvarDateAdded.AutoIncrement = false;
				colvarDateAdded.IsNullable = false;
				colvarDateAdded.IsPrimaryKey = false;
				colvarDateAdded.IsForeignKey = false;
				colvarDateAdded.IsReadOnly = false;
				// The stored default is a SQL expression for the database, not a .NET value.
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
				
				
				
				// BaseSchema is set before the provider registration, so Schema returns it from
				// here on.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("PressBody",schema);
			}
		}
		#endregion
		#region Props
		
		  
		[XmlAttribute("PressBodyID")]
		[Bindable(true)]
		public int PressBodyID 
		{
			// Reads the column value by name from the Columns struct and converts it to int.
			get { return GetColumnValue<int>(Columns.PressBodyID); }
			set { SetColumnValue(Columns.PressBodyID, value); }
		}
		  
		[XmlAttribute("PressBodyCode")]
		[Bindable(true)]
		public int PressBodyCode 
		{
			get { return GetColumnValue<int>(Columns.PressBodyCode); }
			set { SetColumnValue(Columns.PressBodyCode, value); }
		}
		  
		[XmlAttribute("PressBodyName")]
		[Bindable(true)]
		public string PressBodyName 
		{
			get { return GetColumnValue<string>(Columns.PressBodyName); }
			set { SetColumnValue(Columns.PressBodyName, value); }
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
        //no ForeignKeyProperty Columns (on this table)
        //no ManyToManyProperty Columns (on this table)
        #region PrimaryKey Methods		
		
        protected override void SetPrimaryKey(object oValue)
        {
            // After the base class stores the key, SetPKValues runs; its body is empty here, so
            // nothing else is updated.
            base.SetPrimaryKey(oValue);
            SetPKValues();
        }
        
		
		
		#endregion
	    
	    
	    
        
        #region ForeignKey Methods
		    		
			//no foreign key things
    		
		#endregion
		
        #region ManyToMany Methods
        
        #endregion
	
        #region object Helpers
        public PressLogCollection PressLogRecords()
        {
            // Runs a new query on every call and matches PressLog rows on this record's
            // PressBodyCode, not on PressBodyID. A record whose code was never set matches rows
            // with the default value 0.
            return new PressLogCollection().Where(PressLog.Columns.PressBodyCode, PressBodyCode).Load();
        }
       #endregion

       #region Utility Methods

       #region Insert Record
		
		/// <summary>
		/// Inserts a record,  can be used with the Object Data Source.
		/// </summary>
		public static void Insert(int varPressBodyCode,string varPressBodyName,DateTime varDateAdded,DateTime varDateModified
        )
		{
		
		    // Built with the default constructor, so it is marked new and Save inserts it;
		    // PressBodyID is left for the database to assign.
		    PressBody item = new PressBody();
		    
			
			item.PressBodyCode = varPressBodyCode;
			
			item.PressBodyName = varPressBodyName;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
		
	        // Prefers the web request's user as the audit name and falls back to the thread
	        // principal outside a web request.
	        if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		

		#endregion

		#region Update Record
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(int varPressBodyID,int varPressBodyCode,string varPressBodyName,DateTime varDateAdded,DateTime varDateModified
		                               )
		{
		    // No row is loaded first: every column is written from the arguments, so values the
		    // caller passes as defaults overwrite stored data, DateAdded included.
		    PressBody item = new PressBody();
			
			item.PressBodyID = varPressBodyID;
			
			item.PressBodyCode = varPressBodyCode;
			
			item.PressBodyName = varPressBodyName;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
			// Clearing IsNew makes Save issue an update against the existing row instead of an
			// insert.
			item.IsNew = false;
		
	        if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		#endregion
        #endregion
    
        #region Typed Columns
        
        
        public static TableSchema.TableColumn PressBodyIDColumn
        {
            // Each index matches the order in which GetTableSchema adds the columns (ID 0, Code 1,
            // Name 2, DateAdded 3, DateModified 4), so reordering those Add calls changes which
            // column each of these returns.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn PressBodyCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn PressBodyNameColumn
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
		/// Column names used by the property accessors and by queries such as PressLogRecords; each
		/// must match a ColumnName set in GetTableSchema.
		/// </summary>
		public struct Columns
		{
			 public static string PressBodyID = @"PressBodyID";
			 
			 public static string PressBodyCode = @"PressBodyCode";
			 
			 public static string PressBodyName = @"PressBodyName";
			 
			 public static string DateAdded = @"DateAdded";
			 
			 public static string DateModified = @"DateModified";
		}
		#endregion
		
	#region Update PK Collections

        /// <summary>
        /// Called from SetPrimaryKey; with no child collections on this table it has no work to do.
        /// </summary>
        public void SetPKValues()
        {
}
        #endregion
    
	#region Deep Save

		/// <summary>
		/// With no related collections to cascade to, a deep save is the same as a plain Save.
		/// </summary>
		public void DeepSave()
		{
			Save();
			
		}
	#endregion
}
}
