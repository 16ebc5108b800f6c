/*
 * Maps the dbo Brand table to an ActiveRecord entity. A lazily built, shared table schema
 * describes its thirteen columns, typed properties read and write those columns by name, and
 * static Insert and Update helpers let an ObjectDataSource save rows. The schema must exist before
 * any column access, so every constructor first calls SetSQLProps, and the Schema getter also
 * builds it on demand. The positional typed-column accessors depend on the column order in
 * GetTableSchema, while the Columns struct supplies the database names. Related Product and
 * ProdVersion rows are fetched by matching BrandID.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
	/// <summary>
	/// This is an ActiveRecord class which wraps the Brand table.
	/// </summary>
    [Serializable]
	public class Brand : ActiveRecord<Brand>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// Creates an unsaved brand: the schema is loaded first, SetDefaults fills in default
		/// values, and then MarkNew makes the next Save an insert.
		/// </summary>
		public Brand()
		{
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		/// <summary>
		/// Wraps SetDefaults so the constructors share one defaults step.
		/// </summary>
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// With useDatabaseDefaults true, ForceDefaults is applied instead of SetDefaults, and with
		/// false no defaults are applied at all. Either way the record is marked new.
		/// </summary>
		public Brand(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Loads the row whose primary key equals keyID; unlike the parameterless constructor, this
		/// one does not call MarkNew.
		/// </summary>
		public Brand(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads by matching the named column to columnValue, which allows lookups on a column
		/// other than BrandID, such as BrandCode.
		/// </summary>
		public Brand(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		#endregion
		

        /// <summary>
        /// Every constructor calls this before touching column values, because property access goes
        /// through the shared schema.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }
		
		/// <summary>
		/// Starts an unfiltered query over the Brand schema; going through Schema ensures the
		/// schema exists first.
		/// </summary>
		public static Query CreateQuery() { return new Query(Schema); }
		
		/// <summary>
		/// Builds the schema on first access while BaseSchema is still null. This lets static
		/// members such as CreateQuery and the typed column accessors work before any Brand has
		/// been constructed.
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
			// This guard makes building the schema a one-time step, and later calls reuse
			// BaseSchema.
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("Brand", TableType.Table, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"dbo";
				//columns
				
				TableSchema.TableColumn colvarBrandID = new TableSchema.TableColumn(schema);
				colvarBrandID.ColumnName = "BrandID";
				colvarBrandID.DataType = DbType.Int32;
				colvarBrandID.MaxLength = 0;
				// BrandID is an identity column. Insert therefore leaves it unset and the database
				// supplies the value, while Update must pass it to target a row.
				colvarBrandID.AutoIncrement = true;
				colvarBrandID.IsNullable = false;
				colvarBrandID.IsPrimaryKey = true;
				colvarBrandID.IsForeignKey = false;
				colvarBrandID.IsReadOnly = false;
				colvarBrandID.DefaultSetting = @"";
				colvarBrandID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarBrandID);
				
				TableSchema.TableColumn colvarBrandCode = new TableSchema.TableColumn(schema);
				colvarBrandCode.ColumnName = "BrandCode";
				colvarBrandCode.DataType = DbType.Int32;
				colvarBrandCode.MaxLength = 0;
				colvarBrandCode.AutoIncrement = false;
				colvarBrandCode.IsNullable = false;
				colvarBrandCode.IsPrimaryKey = false;
				colvarBrandCode.IsForeignKey = false;
				colvarBrandCode.IsReadOnly = false;
				colvarBrandCode.DefaultSetting = @"";
				colvarBrandCode.ForeignKeyTableName = "";
				schema.Columns.Add(colvarBrandCode);
				
				TableSchema.TableColumn colvarBrandName = new TableSchema.TableColumn(schema);
				colvarBrandName.ColumnName = "BrandName";
				colvarBrandName.DataType = DbType.AnsiString;
				// BrandName is declared 255 wide, and MediaType below is limited to 5.
				colvarBrandName.MaxLength = 255;
				colvarBrandName.AutoIncrement = false;
				colvarBrandName.IsNullable = true;
				colvarBrandName.IsPrimaryKey = false;
				colvarBrandName.IsForeignKey = false;
				colvarBrandName.IsReadOnly = false;
				colvarBrandName.DefaultSetting = @"";
				colvarBrandName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarBrandName);
				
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
				// The flag columns TV through NS, and IN, are non-nullable booleans whose database
				// default expression is ((0)).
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
				// DateAdded and DateModified default to getdate() in the database, but the Insert
				// and Update helpers here pass explicit values for both.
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
				// The database column is IN, while the property and constant are named InX.
				// Columns.InX holds the string IN, so name lookups still reach this column.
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
				
				
				// The schema is stored in BaseSchema, which the Schema getter checks, and is then
				// registered with the provider so queries can resolve the Brand table by name.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("Brand",schema);
			}
		}
		
		#region Props
		
		  
		[XmlAttribute("BrandID")]
		[Bindable(true)]
		public int BrandID 
		{
			// Each property reads and writes through the column name held in the Columns struct,
			// so changing a database column name means changing that struct.
			get { return GetColumnValue<int>(Columns.BrandID); }
			set { SetColumnValue(Columns.BrandID, value); }
		}
		  
		[XmlAttribute("BrandCode")]
		[Bindable(true)]
		public int BrandCode 
		{
			get { return GetColumnValue<int>(Columns.BrandCode); }
			set { SetColumnValue(Columns.BrandCode, value); }
		}
		  
		[XmlAttribute("BrandName")]
		[Bindable(true)]
		public string BrandName 
		{
			get { return GetColumnValue<string>(Columns.BrandName); }
			set { SetColumnValue(Columns.BrandName, value); }
		}
		  
		[XmlAttribute("MediaType")]
		[Bindable(true)]
		public string MediaType 
		{
			get { return GetColumnValue<string>(Columns.MediaType); }
			set { SetColumnValue(Columns.MediaType, value); }
		}
		  
		/// <summary>
		/// The XML attribute name Tv differs from the database column name TV.
		/// </summary>
		[XmlAttribute("Tv")]
		[Bindable(true)]
		public bool Tv 
		{
			get { return GetColumnValue<bool>(Columns.Tv); }
			set { SetColumnValue(Columns.Tv, value); }
		}
		  
		[XmlAttribute("Rd")]
		[Bindable(true)]
		public bool Rd 
		{
			get { return GetColumnValue<bool>(Columns.Rd); }
			set { SetColumnValue(Columns.Rd, value); }
		}
		  
		[XmlAttribute("Cb")]
		[Bindable(true)]
		public bool Cb 
		{
			get { return GetColumnValue<bool>(Columns.Cb); }
			set { SetColumnValue(Columns.Cb, value); }
		}
		  
		[XmlAttribute("Pr")]
		[Bindable(true)]
		public bool Pr 
		{
			get { return GetColumnValue<bool>(Columns.Pr); }
			set { SetColumnValue(Columns.Pr, value); }
		}
		  
		[XmlAttribute("Od")]
		[Bindable(true)]
		public bool Od 
		{
			get { return GetColumnValue<bool>(Columns.Od); }
			set { SetColumnValue(Columns.Od, value); }
		}
		  
		[XmlAttribute("Ns")]
		[Bindable(true)]
		public bool Ns 
		{
			get { return GetColumnValue<bool>(Columns.Ns); }
			set { SetColumnValue(Columns.Ns, value); }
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
		  
		[XmlAttribute("InX")]
		[Bindable(true)]
		public bool InX 
		{
			get { return GetColumnValue<bool>(Columns.InX); }
			set { SetColumnValue(Columns.InX, value); }
		}
		
		#endregion
		
		//no foreign key tables defined (0)
		
		
		//no ManyToMany tables defined (0)
        

        protected override void SetPrimaryKey(Object oValue)
        {
            // SetPKValues runs only after the base has stored the new key, so it sees the updated
            // BrandID.
            base.SetPrimaryKey(oValue);
            
            SetPKValues();
        }


        #region PrimaryKey Methods	
		
		public ProductCollection ProductRecords()
		{
			// Runs a new query on every call and returns all Product rows whose BrandID equals
			// this brand's BrandID.
			return new ProductCollection().Where(Product.Columns.BrandID, BrandID).Load();
		}
			public ProdVersionCollection ProdVersionRecords()
		{
			// Performs the same lookup against ProdVersion by BrandID, also queried afresh on each
			// call.
			return new ProdVersionCollection().Where(ProdVersion.Columns.BrandID, BrandID).Load();
		}
		
		#endregion
		
        
        #region ForeignKey Properties
        
        #endregion
        
		#region ObjectDataSource support
		
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		public static void Insert(int varBrandCode,string varBrandName,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// A new Brand starts with defaults and is marked new, so Save inserts. BrandID is not
			// assigned because the database generates it.
			Brand item = new Brand();
			
			item.BrandCode = varBrandCode;
			
			item.BrandName = varBrandName;
			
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
			
		
			// The name passed to Save comes from the web request's user when an HttpContext
			// exists, otherwise from the thread's principal.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(int varBrandID,int varBrandCode,string varBrandName,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// Every column, including DateAdded, is overwritten with the given values, so callers
			// must pass the current values for anything they do not intend to change.
			Brand item = new Brand();
			
				item.BrandID = varBrandID;
			
				item.BrandCode = varBrandCode;
			
				item.BrandName = varBrandName;
			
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
			
			// Clearing IsNew makes Save update the row identified by varBrandID instead of
			// inserting a new one.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		#endregion
        
		#region Typed Columns
		
        
        public static TableSchema.TableColumn BrandIDColumn
        {
            // The typed column accessors index Schema.Columns by position, so indexes 0 through 12
            // must stay aligned with the order in which GetTableSchema adds columns. For example,
            // index 12 is the thirteenth column added, IN.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn BrandCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn BrandNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn MediaTypeColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn TvColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        public static TableSchema.TableColumn RdColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        
        
        public static TableSchema.TableColumn CbColumn
        {
            get { return Schema.Columns[6]; }
        }
        
        
        
        public static TableSchema.TableColumn PrColumn
        {
            get { return Schema.Columns[7]; }
        }
        
        
        
        public static TableSchema.TableColumn OdColumn
        {
            get { return Schema.Columns[8]; }
        }
        
        
        
        public static TableSchema.TableColumn NsColumn
        {
            get { return Schema.Columns[9]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[10]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[11]; }
        }
        
        
        
        public static TableSchema.TableColumn InXColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        
		
		#endregion
		#region Columns Struct
		/// <summary>
		/// Holds the database column names used by the properties and by related-record queries.
		/// The string values, not the field names, reach SQL: for example, Tv maps to TV and InX
		/// maps to IN.
		/// </summary>
		public struct Columns
		{
						
			 public static string BrandID = @"BrandID";
						
			 public static string BrandCode = @"BrandCode";
						
			 public static string BrandName = @"BrandName";
						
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
		
		#region Update PK Collections

        public void SetPKValues()
        {
}
        #endregion
    
        #region Deep Save

        public void DeepSave()
        {
            
            // Saves only this record; Brand holds no child collections, since ProductRecords and
            // ProdVersionRecords query rows rather than keep them.
            this.Save();
        }
        #endregion
	}
}
