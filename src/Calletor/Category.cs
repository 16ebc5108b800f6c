/*
 * Wraps the Category table as a SubSonic ActiveRecord. Each constructor first makes sure the table
 * layout is built: GetTableSchema creates it once, guarded by IsSchemaInitialized, stores it in
 * BaseSchema and registers it with the "Calletor" provider. Typed properties read and write values
 * by the column names held in the Columns struct, and the typed column accessors pick columns out
 * of the schema by their position. Static Insert and Update build a record from their arguments
 * and save it under the current user's name. They decide between insert and update through the
 * record's new/old state. The explicit IActiveRecord and IRecordBase members only forward to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// This is an ActiveRecord class which wraps the Category table.
	/// </summary>
	[Serializable]
	public class Category : ActiveRecord<Category>, IActiveRecord, IRecordBase
	{
		#region .ctors and Default Settings
		/// <summary>
		/// A default-constructed record gets the class defaults and is marked new, so saving it
		/// inserts a row.
		/// </summary>
		public Category()
		{
		    // The schema must exist before defaults are applied or any column value is touched, so
		    // this call comes first in every constructor.
		    SetSQLProps();
		    InitSetDefaults();
		    MarkNew();
		}
		private void InitSetDefaults() { SetDefaults(); }
		/// <summary>
		/// This overload skips SetDefaults. Passing true applies ForceDefaults, while false leaves
		/// the columns without either kind of default; both results are marked new.
		/// </summary>
		public Category(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        /// <summary>
        /// The key is loaded after the defaults are set, so values read from the database replace
        /// the defaults.
        /// </summary>
        public Category(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads by an arbitrary column and value through LoadByParam, after the same schema and
		/// default setup as the key constructor.
		/// </summary>
		public Category(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Returns nothing; it only guarantees the schema has been built.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		
		#region Schema and Query Accessor	
		/// <summary>
		/// Each call returns a new Query on this table's schema, with no conditions attached.
		/// </summary>
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}
		public static TableSchema.Table Schema
		{
			get
			{
				// The schema is built on first access, so static members such as the typed column
				// accessors work before any Category has been constructed.
				if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		/// <summary>
		/// Builds the column layout once per process and registers it with the "Calletor" provider
		/// under "Category". The order of the Add calls fixes the indexes used by the typed column
		/// accessors below (CategoryID is 0, InX is 13), so inserting or reordering a column here
		/// shifts every index after it.
		/// </summary>
		private static void GetTableSchema() 
		{
			// When the guard is already set, the method does nothing, so repeated constructor
			// calls cost only this check.
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("Category", TableType.Table, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
                // The dbo schema name places the table within the database when the provider
                // builds SQL for it.
                schema.SchemaName = @"dbo";
				//columns
				
				TableSchema.TableColumn colvarCategoryID = new TableSchema.TableColumn(schema);
				colvarCategoryID.ColumnName = "CategoryID";
				colvarCategoryID.DataType = DbType.Int32;
				colvarCategoryID.MaxLength = 0;
				// CategoryID is the auto-increment primary key, so the database assigns it and the
				// static Insert never sets it.
				colvarCategoryID.AutoIncrement = true;
				colvarCategoryID.IsNullable = false;
				colvarCategoryID.IsPrimaryKey = true;
				colvarCategoryID.IsForeignKey = false;
				colvarCategoryID.IsReadOnly = false;
				colvarCategoryID.DefaultSetting = @"";
				colvarCategoryID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarCategoryID);
				
				TableSchema.TableColumn colvarCategoryCode = new TableSchema.TableColumn(schema);
				colvarCategoryCode.ColumnName = "CategoryCode";
				colvarCategoryCode.DataType = DbType.Int32;
				colvarCategoryCode.MaxLength = 0;
				colvarCategoryCode.AutoIncrement = false;
				colvarCategoryCode.IsNullable = false;
				colvarCategoryCode.IsPrimaryKey = false;
				colvarCategoryCode.IsForeignKey = false;
				colvarCategoryCode.IsReadOnly = false;
				colvarCategoryCode.DefaultSetting = @"";
				colvarCategoryCode.ForeignKeyTableName = "";
				schema.Columns.Add(colvarCategoryCode);
				
				TableSchema.TableColumn colvarCategoryName = new TableSchema.TableColumn(schema);
				colvarCategoryName.ColumnName = "CategoryName";
				colvarCategoryName.DataType = DbType.AnsiString;
				// MaxLength bounds the text: 255 here, and 5 for MediaType below.
				colvarCategoryName.MaxLength = 255;
				colvarCategoryName.AutoIncrement = false;
				colvarCategoryName.IsNullable = true;
				colvarCategoryName.IsPrimaryKey = false;
				colvarCategoryName.IsForeignKey = false;
				colvarCategoryName.IsReadOnly = false;
				colvarCategoryName.DefaultSetting = @"";
				colvarCategoryName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarCategoryName);
				
				TableSchema.TableColumn colvarSubSectorID = new TableSchema.TableColumn(schema);
				colvarSubSectorID.ColumnName = "SubSectorID";
				colvarSubSectorID.DataType = DbType.Int32;
				colvarSubSectorID.MaxLength = 0;
				colvarSubSectorID.AutoIncrement = false;
				colvarSubSectorID.IsNullable = true;
				colvarSubSectorID.IsPrimaryKey = false;
				// SubSectorID is the only foreign key in this layout; it points at the SubSector
				// table and is nullable, which is why its property is int?.
				colvarSubSectorID.IsForeignKey = true;
				colvarSubSectorID.IsReadOnly = false;
				colvarSubSectorID.DefaultSetting = @"";
				
					colvarSubSectorID.ForeignKeyTableName = "SubSector";
				schema.Columns.Add(colvarSubSectorID);
				
				TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
				colvarMediaType.ColumnName = "MediaType";
				colvarMediaType.DataType = DbType.AnsiString;
				colvarMediaType.MaxLength = 5;
				colvarMediaType.AutoIncrement = false;
				colvarMediaType.IsNullable = true;
				colvarMediaType.IsPrimaryKey = false;
				colvarMediaType.IsForeignKey = false;
				colvarMediaType.IsReadOnly = false;
				colvarMediaType.DefaultSetting = @"";
				colvarMediaType.ForeignKeyTableName = "";
				schema.Columns.Add(colvarMediaType);
				
				TableSchema.TableColumn colvarTv = new TableSchema.TableColumn(schema);
				colvarTv.ColumnName = "TV";
				colvarTv.DataType = DbType.Boolean;
				colvarTv.MaxLength = 0;
				colvarTv.AutoIncrement = false;
				colvarTv.IsNullable = false;
				colvarTv.IsPrimaryKey = false;
				colvarTv.IsForeignKey = false;
				colvarTv.IsReadOnly = false;
				// The DefaultSetting strings are SQL Server default expressions: ((0)) gives false
				// for the bit columns, and (getdate()) below gives the current server time.
				colvarTv.DefaultSetting = @"((0))";
				colvarTv.ForeignKeyTableName = "";
				schema.Columns.Add(colvarTv);
				
				TableSchema.TableColumn colvarRd = new TableSchema.TableColumn(schema);
				colvarRd.ColumnName = "RD";
				colvarRd.DataType = DbType.Boolean;
				colvarRd.MaxLength = 0;
				colvarRd.AutoIncrement = false;
				colvarRd.IsNullable = false;
				colvarRd.IsPrimaryKey = false;
				colvarRd.IsForeignKey = false;
				colvarRd.IsReadOnly = false;
				colvarRd.DefaultSetting = @"((0))";
				colvarRd.ForeignKeyTableName = "";
				schema.Columns.Add(colvarRd);
				
				TableSchema.TableColumn colvarCb = new TableSchema.TableColumn(schema);
				colvarCb.ColumnName = "CB";
				colvarCb.DataType = DbType.Boolean;
				colvarCb.MaxLength = 0;
				colvarCb.AutoIncrement = false;
				colvarCb.IsNullable = false;
				colvarCb.IsPrimaryKey = false;
				colvarCb.IsForeignKey = false;
				colvarCb.IsReadOnly = false;
				colvarCb.DefaultSetting = @"((0))";
				colvarCb.ForeignKeyTableName = "";
				schema.Columns.Add(colvarCb);
				
				TableSchema.TableColumn colvarPr = new TableSchema.TableColumn(schema);
				colvarPr.ColumnName = "PR";
				colvarPr.DataType = DbType.Boolean;
				colvarPr.MaxLength = 0;
				colvarPr.AutoIncrement = false;
				colvarPr.IsNullable = false;
				colvarPr.IsPrimaryKey = false;
				colvarPr.IsForeignKey = false;
				colvarPr.IsReadOnly = false;
				colvarPr.DefaultSetting = @"((0))";
				colvarPr.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPr);
				
				TableSchema.TableColumn colvarOd = new TableSchema.TableColumn(schema);
				colvarOd.ColumnName = "OD";
				colvarOd.DataType = DbType.Boolean;
				colvarOd.MaxLength = 0;
				colvarOd.AutoIncrement = false;
				colvarOd.IsNullable = false;
				colvarOd.IsPrimaryKey = false;
				colvarOd.IsForeignKey = false;
				colvarOd.IsReadOnly = false;
				colvarOd.DefaultSetting = @"((0))";
				colvarOd.ForeignKeyTableName = "";
				schema.Columns.Add(colvarOd);
				
				TableSchema.TableColumn colvarNs = new TableSchema.TableColumn(schema);
				colvarNs.ColumnName = "NS";
				colvarNs.DataType = DbType.Boolean;
				colvarNs.MaxLength = 0;
				colvarNs.AutoIncrement = false;
				colvarNs.IsNullable = false;
				colvarNs.IsPrimaryKey = false;
				colvarNs.IsForeignKey = false;
				colvarNs.IsReadOnly = false;
				colvarNs.DefaultSetting = @"((0))";
				colvarNs.ForeignKeyTableName = "";
				schema.Columns.Add(colvarNs);
				
				TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
				colvarDateAdded.ColumnName = "DateAdded";
				colvarDateAdded.DataType = DbType.DateTime;
				colvarDateAdded.MaxLength = 0;
				colvarDateAdded.AutoIncrement = false;
				colvarDateAdded.IsNullable = false;
				colvarDateAdded.IsPrimaryKey = false;
				colvarDateAdded.IsForeignKey = false;
				colvarDateAdded.IsReadOnly = false;
				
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
				
				TableSchema.TableColumn colvarInX = new TableSchema.TableColumn(schema);
				// The database column is named IN while the property is InX, so every lookup for
				// this column goes through Columns.InX, which holds "IN".
				colvarInX.ColumnName = "IN";
				colvarInX.DataType = DbType.Boolean;
				colvarInX.MaxLength = 0;
				colvarInX.AutoIncrement = false;
				colvarInX.IsNullable = false;
				colvarInX.IsPrimaryKey = false;
				colvarInX.IsForeignKey = false;
				colvarInX.IsReadOnly = false;
				colvarInX.DefaultSetting = @"((0))";
				colvarInX.ForeignKeyTableName = "";
				schema.Columns.Add(colvarInX);
				
				
				// BaseSchema is set before the schema is registered, so the Schema getter returns
				// this instance from now on.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("Category",schema);
			}
		}
		#endregion
		
		#region Props
		
          
        [XmlAttribute("CategoryID")]
        [Bindable(true)]
        public int CategoryID 
	    {
		    get
		    {
			    // Values are read by column name from the record's column store, using the name
			    // strings in Columns.
			    return GetColumnValue<int>(Columns.CategoryID);
		    }
            set 
		    {
			    SetColumnValue(Columns.CategoryID, value);
            }
        }
	      
        [XmlAttribute("CategoryCode")]
        [Bindable(true)]
        public int CategoryCode 
	    {
		    get
		    {
			    return GetColumnValue<int>(Columns.CategoryCode);
		    }
            set 
		    {
			    SetColumnValue(Columns.CategoryCode, value);
            }
        }
	      
        [XmlAttribute("CategoryName")]
        [Bindable(true)]
        public string CategoryName 
	    {
		    get
		    {
			    // CategoryName is nullable in the schema, so this getter can return null.
			    return GetColumnValue<string>(Columns.CategoryName);
		    }
            set 
		    {
			    SetColumnValue(Columns.CategoryName, value);
            }
        }
	      
        [XmlAttribute("SubSectorID")]
        [Bindable(true)]
        public int? SubSectorID 
	    {
		    get
		    {
			    // Nullable int because the SubSectorID column allows NULL; null means no SubSector
			    // is linked.
			    return GetColumnValue<int?>(Columns.SubSectorID);
		    }
            set 
		    {
			    SetColumnValue(Columns.SubSectorID, value);
            }
        }
	      
        [XmlAttribute("MediaType")]
        [Bindable(true)]
        public string MediaType 
	    {
		    get
		    {
			    // MediaType is nullable and limited to 5 characters by the schema.
			    return GetColumnValue<string>(Columns.MediaType);
		    }
            set 
		    {
			    SetColumnValue(Columns.MediaType, value);
            }
        }
	      
        [XmlAttribute("Tv")]
        [Bindable(true)]
        public bool Tv 
	    {
		    get
		    {
			    // The six flag properties from Tv to Ns map to upper-case column names (TV, RD,
			    // CB, PR, OD, NS), as listed in Columns.
			    return GetColumnValue<bool>(Columns.Tv);
		    }
            set 
		    {
			    SetColumnValue(Columns.Tv, value);
            }
        }
	      
        [XmlAttribute("Rd")]
        [Bindable(true)]
        public bool Rd 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Rd);
		    }
            set 
		    {
			    SetColumnValue(Columns.Rd, value);
            }
        }
	      
        [XmlAttribute("Cb")]
        [Bindable(true)]
        public bool Cb 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Cb);
		    }
            set 
		    {
			    SetColumnValue(Columns.Cb, value);
            }
        }
	      
        [XmlAttribute("Pr")]
        [Bindable(true)]
        public bool Pr 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Pr);
		    }
            set 
		    {
			    SetColumnValue(Columns.Pr, value);
            }
        }
	      
        [XmlAttribute("Od")]
        [Bindable(true)]
        public bool Od 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Od);
		    }
            set 
		    {
			    SetColumnValue(Columns.Od, value);
            }
        }
	      
        [XmlAttribute("Ns")]
        [Bindable(true)]
        public bool Ns 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Ns);
		    }
            set 
		    {
			    SetColumnValue(Columns.Ns, value);
            }
        }
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // DateAdded is not nullable, so a value must be present before an insert.
			    return GetColumnValue<DateTime>(Columns.DateAdded);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAdded, value);
            }
        }
	      
        [XmlAttribute("DateModified")]
        [Bindable(true)]
        public DateTime DateModified 
	    {
		    get
		    {
			    return GetColumnValue<DateTime>(Columns.DateModified);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateModified, value);
            }
        }
	      
        [XmlAttribute("InX")]
        [Bindable(true)]
        public bool InX 
	    {
		    get
		    {
			    // Reads the IN column through the name stored in Columns.InX.
			    return GetColumnValue<bool>(Columns.InX);
		    }
            set 
		    {
			    SetColumnValue(Columns.InX, value);
            }
        }
	    
		#endregion
		
		
		#region PrimaryKey Methods		
		
        /// <summary>
        /// The key is stored by the base class first, and SetPKValues runs afterwards; its body is
        /// empty here, so nothing further changes.
        /// </summary>
        protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            
            SetPKValues();
        }
        
		
		public CompanyCategoryCollection CompanyCategoryRecords()
		{
			// Matches CompanyCategory rows whose CategoryCode column equals this record's
			// CategoryID. Each call runs a new query and returns a new collection.
			return new CompanyCategoryCollection().Where(CompanyCategory.Columns.CategoryCode, CategoryID).Load();
		}
		public CompanyNewCommercialCategoryCollection CompanyNewCommercialCategoryRecords()
		{
			// Matches CompanyNewCommercialCategory rows whose NewCommercialCategoryCode column
			// equals this record's CategoryID, again by a fresh query on each call.
			return new CompanyNewCommercialCategoryCollection().Where(CompanyNewCommercialCategory.Columns.NewCommercialCategoryCode, CategoryID).Load();
		}
		#endregion
		
		#region ForeignKey Properties
		
		/// <summary>
		/// Returns a SubSector ActiveRecord object related to this Category
		/// 
		/// </summary>
		public Calletor.SubSector SubSector
		{
			// Each read fetches the SubSector again by the current SubSectorID; nothing is cached
			// on this record.
			get { return Calletor.SubSector.FetchByID(this.SubSectorID); }
			// Only the related object's SubSectorID is copied into this record's SubSectorID
			// column; the value must not be null, since its SubSectorID is read.
			set { SetColumnValue("SubSectorID", value.SubSectorID); }
		}
		
		#endregion
		
		
		#region ObjectDataSource support
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		public static void Insert(int varCategoryCode,string varCategoryName,int? varSubSectorID,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// The new Category is marked new by its constructor, so the Save below inserts a row.
			// CategoryID is not set, because the database assigns it.
			Category item = new Category();
			
			item.CategoryCode = varCategoryCode;
			
			item.CategoryName = varCategoryName;
			
			item.SubSectorID = varSubSectorID;
			
			item.MediaType = varMediaType;
			
			item.Tv = varTv;
			
			item.Rd = varRd;
			
			item.Cb = varCb;
			
			item.Pr = varPr;
			
			item.Od = varOd;
			
			item.Ns = varNs;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
			item.InX = varInX;
			
		
			// Outside an HTTP request HttpContext.Current is null, so the name comes from the
			// thread's principal instead.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(int varCategoryID,int varCategoryCode,string varCategoryName,int? varSubSectorID,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// The default constructor applies defaults and marks the record new; every column, the
			// key included, is then overwritten from the arguments.
			Category item = new Category();
			
				// The key identifies which row the later save changes.
				item.CategoryID = varCategoryID;
			
				item.CategoryCode = varCategoryCode;
			
				item.CategoryName = varCategoryName;
			
				item.SubSectorID = varSubSectorID;
			
				item.MediaType = varMediaType;
			
				item.Tv = varTv;
			
				item.Rd = varRd;
			
				item.Cb = varCb;
			
				item.Pr = varPr;
			
				item.Od = varOd;
			
				item.Ns = varNs;
			
				item.DateAdded = varDateAdded;
			
				item.DateModified = varDateModified;
			
				item.InX = varInX;
			
			// Clearing IsNew is what makes Save update the row with varCategoryID instead of
			// inserting a new one. Unlike AdvertiserController.Update, neither MarkOld nor
			// IsLoaded is used here.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		#endregion
		
		
		#region Columns Struct
		/// <summary>
		/// Holds the database column names that the properties and queries use. Tv through Ns are
		/// upper-case, and InX holds IN.
		/// </summary>
		public struct Columns
		{
			 public static string CategoryID = @"CategoryID";
			 
			 public static string CategoryCode = @"CategoryCode";
			 
			 public static string CategoryName = @"CategoryName";
			 
			 public static string SubSectorID = @"SubSectorID";
			 
			 public static string MediaType = @"MediaType";
			 
			 public static string Tv = @"TV";
			 
			 public static string Rd = @"RD";
			 
			 public static string Cb = @"CB";
			 
			 public static string Pr = @"PR";
			 
			 public static string Od = @"OD";
			 
			 public static string Ns = @"NS";
			 
			 public static string DateAdded = @"DateAdded";
			 
			 public static string DateModified = @"DateModified";
			 
			 public static string InX = @"IN";
			 
					
		}
		#endregion
		
		#region Typed Columns
		public static TableSchema.TableColumn CategoryIDColumn
		{
		    // The typed columns return schema entries by the position from the Add order in
		    // GetTableSchema: index 0 is CategoryID and index 13 is InX.
		    get { return Schema.Columns[0]; }
		}
        
        
        
		public static TableSchema.TableColumn CategoryCodeColumn
		{
		    get { return Schema.Columns[1]; }
		}
        
        
        
		public static TableSchema.TableColumn CategoryNameColumn
		{
		    get { return Schema.Columns[2]; }
		}
        
        
        
		public static TableSchema.TableColumn SubSectorIDColumn
		{
		    get { return Schema.Columns[3]; }
		}
        
        
        
		public static TableSchema.TableColumn MediaTypeColumn
		{
		    get { return Schema.Columns[4]; }
		}
        
        
        
		public static TableSchema.TableColumn TvColumn
		{
		    get { return Schema.Columns[5]; }
		}
        
        
        
		public static TableSchema.TableColumn RdColumn
		{
		    get { return Schema.Columns[6]; }
		}
        
        
        
		public static TableSchema.TableColumn CbColumn
		{
		    get { return Schema.Columns[7]; }
		}
        
        
        
		public static TableSchema.TableColumn PrColumn
		{
		    get { return Schema.Columns[8]; }
		}
        
        
        
		public static TableSchema.TableColumn OdColumn
		{
		    get { return Schema.Columns[9]; }
		}
        
        
        
		public static TableSchema.TableColumn NsColumn
		{
		    get { return Schema.Columns[10]; }
		}
        
        
        
		public static TableSchema.TableColumn DateAddedColumn
		{
		    get { return Schema.Columns[11]; }
		}
        
        
        
		public static TableSchema.TableColumn DateModifiedColumn
		{
		    get { return Schema.Columns[12]; }
		}
        
        
        
		public static TableSchema.TableColumn InXColumn
		{
		    get { return Schema.Columns[13]; }
		}
        
        
        
		#endregion
		#region Update PK Collections

        /// <summary>
        /// The body is empty, so SetPrimaryKey only stores the key.
        /// </summary>
        public void SetPKValues()
        {
}
        #endregion
    
        #region Deep Save

        public void DeepSave()
        {
            // DeepSave saves only this record; no related collections are saved along with it.
            Save();            
        }
        #endregion
        
        #region IActiveRecord methods
        
        /// <summary>
        /// The explicit IActiveRecord members below only forward to the inherited implementations,
        /// so behaviour is the same whether a caller uses the class or the interface.
        /// </summary>
        QueryCommand IActiveRecord.GetInsertCommand(string useStoredProcedure)
        {
            return GetInsertCommand(useStoredProcedure);
        }

        QueryCommand IActiveRecord.GetUpdateCommand(string useStoredProcedure)
        {
            return GetUpdateCommand(useStoredProcedure);
        }
        void IActiveRecord.Save()
        {
            Save();
        }
        void IActiveRecord.Save(int userID)
        {
            Save(userID);
        }
        void IActiveRecord.Save(Guid userID)
        {
            Save(userID);
        }
        void IActiveRecord.Save(string userName)
        {
            Save(userName);
        }
        QueryCommand IActiveRecord.GetSaveCommand()
        {
            return GetSaveCommand();
        }
        QueryCommand IActiveRecord.GetSaveCommand(string userName)
        {
            return GetSaveCommand(userName);
        }
        QueryCommand IActiveRecord.GetSelectCommand()
        {
            return GetSelectCommand();
        }

        string IActiveRecord.NullExceptionMessage => NullExceptionMessage;

        string IActiveRecord.InvalidTypeExceptionMessage => InvalidTypeExceptionMessage;

        string IActiveRecord.LengthExceptionMessage => LengthExceptionMessage;

        /// <summary>
        /// The IRecordBase members likewise delegate to the base class, including the state flags
        /// that decide between insert and update.
        /// </summary>
        void IRecordBase.MarkNew()
        {
            MarkNew();
        }
        void IRecordBase.MarkClean()
        {
            MarkClean();
        }
        void IRecordBase.MarkOld()
        {
            MarkOld();
        }
        string IRecordBase.Inspect()
        {
            return base.Inspect();
        }
        string IRecordBase.Inspect(bool verbose)
        {
            return base.Inspect(verbose);
        }
        DbType IRecordBase.GetDBType(string columnName)
        {
            return base.GetDBType(columnName);
        }
        object IRecordBase.GetPrimaryKeyValue()
        {
            return base.GetPrimaryKeyValue();
        }
        void IRecordBase.SetColumnValue(string columnName, object val)
        {
            base.SetColumnValue(columnName, val);
        }
        T IRecordBase.GetColumnValue<T>(string columnName)
        {
            return base.GetColumnValue<T>(columnName);
        }
        object IRecordBase.GetColumnValue(string columnName)
        {
            return base.GetColumnValue(columnName);;
        }

        TableSchema.Table IRecordBase.GetSchema()
        {
            return base.GetSchema();
        }
        string IRecordBase.ToXML()
        {
            return base.ToXML();
        }
        object IRecordBase.NewFromXML(string xml)
        {
            return base.NewFromXML(xml);
        }
        void IRecordBase.LoadAndCloseReader(IDataReader rdr)
        {
            base.LoadAndCloseReader(rdr);
        }
        TableSchema.TableColumnSettingCollection IRecordBase.GetColumnSettings()
        {
            return base.GetColumnSettings();
        }
        void IRecordBase.CopyTo(DataTable value)
        {
            base.CopyTo(value);
        }
        void IRecordBase.CopyFrom(DataRow rdr)
        {
            base.CopyFrom(rdr);
        }
        bool IRecordBase.HasErrors()
        {
            return base.HasErrors();
        }
        void IRecordBase.ValidateColumnSettings()
        {
            base.ValidateColumnSettings();
        }
        void IRecordBase.LoadFromPost()
        {
            base.LoadFromPost();
        }
        void IRecordBase.LoadFromPost(bool Loaded)
        {
            base.LoadFromPost(Loaded);
        }


        /// <summary>
        /// IsLoaded and IsNew are exposed read-write through the interface, so interface callers
        /// can steer whether Save inserts or updates.
        /// </summary>
        bool IRecordBase.IsLoaded
        {
            get => base.IsLoaded;
            set => base.IsLoaded = value;
        }

        bool IRecordBase.IsNew
        {
            get => base.IsNew;
            set => base.IsNew = value;
        }

        bool IRecordBase.IsDirty => base.IsDirty;

        string IRecordBase.TableName => base.TableName;

        string IRecordBase.ProviderName => base.ProviderName;

        #endregion
	}
}
