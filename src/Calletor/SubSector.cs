/*
 * Maps rows of the dbo SubSector table to objects through SubSonic's ActiveRecord base class,
 * which holds the column values that the properties here read and write by column name. A static
 * table schema is built on first need, from the constructors or the Schema getter, and registered
 * with the "Calletor" data provider. The typed column accessors index into that schema by
 * position, so they depend on the order in which columns are added. A record starts new, with code
 * defaults or database defaults, or is loaded by key or by the value of one column. Static Insert
 * and Update build a record from flat arguments and save it under the current web or thread
 * identity, and related Category and Sector rows are fetched on request.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// This is an ActiveRecord class which wraps the SubSector table.
    /// </summary>
    [Serializable]
    public class SubSector : ActiveRecord<SubSector>, IActiveRecord
    {
        #region .ctors and Default Settings
        
        /// <summary>
        /// The schema is set up first so that column lookups by name work, then defaults are
        /// applied, then MarkNew flags the record so that a later Save inserts a row instead of
        /// updating one.
        /// </summary>
        public SubSector()
        {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }
        
        /// <summary>
        /// Thin wrapper so the constructors share one call to the base class SetDefaults.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }
        
        /// <summary>
        /// With true, ForceDefaults is applied; with false no defaults are set at all, unlike the
        /// parameterless constructor, which always calls SetDefaults.
        /// </summary>
        public SubSector(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
        }

		/// <summary>
		/// Defaults are set first and then replaced by the values of the row whose primary key
		/// equals keyID; MarkNew is not called, so the loaded record is not flagged as new.
		/// </summary>
		public SubSector(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// columnName should be a database column name as held in the Columns struct, for example
		/// "TV" rather than the property name "Tv".
		/// </summary>
		public SubSector(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Static so that both the constructors and the static Schema getter can trigger the
		/// one-time schema build.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
        #region Schema and Query Accessor	
		/// <summary>
		/// Reading Schema here makes sure the table schema exists before the Query is built over
		/// it.
		/// </summary>
		public static Query CreateQuery() { return new Query(Schema); }		public static TableSchema.Table Schema
        {
            get
            {
                // Lazy build: the first caller to find BaseSchema null builds it, and every later
                // read returns the same table object.
                if(BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
        
        private static void GetTableSchema() 
        {
            // The guard builds the schema once per type and registers it with the "Calletor"
            // provider. Later calls reuse BaseSchema.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("SubSector", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarSubSectorID = new TableSchema.TableColumn(schema);
                // Columns are added in a fixed order that gives them indexes 0 to 13; the typed
                // column properties further down read Schema.Columns by these indexes, so
                // inserting, removing or reordering a column here shifts every later index.
                colvarSubSectorID.ColumnName = "SubSectorID";
                colvarSubSectorID.DataType = DbType.Int32;
                colvarSubSectorID.MaxLength = 0;
                // The key is an identity column, so the database assigns its value on insert;
                // Insert therefore never sets SubSectorID.
                colvarSubSectorID.AutoIncrement = true;
                colvarSubSectorID.IsNullable = false;
                colvarSubSectorID.IsPrimaryKey = true;
                colvarSubSectorID.IsForeignKey = false;
                colvarSubSectorID.IsReadOnly = false;
                colvarSubSectorID.DefaultSetting = @"";
                colvarSubSectorID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSubSectorID);
                
                TableSchema.TableColumn colvarSubSectorCode = new TableSchema.TableColumn(schema);
                colvarSubSectorCode.ColumnName = "SubSectorCode";
                colvarSubSectorCode.DataType = DbType.Int32;
                colvarSubSectorCode.MaxLength = 0;
                colvarSubSectorCode.AutoIncrement = false;
                colvarSubSectorCode.IsNullable = false;
                colvarSubSectorCode.IsPrimaryKey = false;
                colvarSubSectorCode.IsForeignKey = false;
                colvarSubSectorCode.IsReadOnly = false;
                colvarSubSectorCode.DefaultSetting = @"";
                colvarSubSectorCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSubSectorCode);
                
                TableSchema.TableColumn colvarSubSectorName = new TableSchema.TableColumn(schema);
                colvarSubSectorName.ColumnName = "SubSectorName";
                // AnsiString is a non-Unicode string type, limited here to 500 characters.
                colvarSubSectorName.DataType = DbType.AnsiString;
                colvarSubSectorName.MaxLength = 500;
                colvarSubSectorName.AutoIncrement = false;
                colvarSubSectorName.IsNullable = true;
                colvarSubSectorName.IsPrimaryKey = false;
                colvarSubSectorName.IsForeignKey = false;
                colvarSubSectorName.IsReadOnly = false;
                colvarSubSectorName.DefaultSetting = @"";
                colvarSubSectorName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSubSectorName);
                
                TableSchema.TableColumn colvarSectorID = new TableSchema.TableColumn(schema);
                colvarSectorID.ColumnName = "SectorID";
                colvarSectorID.DataType = DbType.Int32;
                colvarSectorID.MaxLength = 0;
                colvarSectorID.AutoIncrement = false;
                // Nullable, matching the int? SectorID property; a null value means the row has no
                // Sector.
                colvarSectorID.IsNullable = true;
                colvarSectorID.IsPrimaryKey = false;
                colvarSectorID.IsForeignKey = true;
                colvarSectorID.IsReadOnly = false;
                colvarSectorID.DefaultSetting = @"";
                // The foreign key points at the Sector table, which the Sector property reads
                // through Sector.FetchByID.
                colvarSectorID.ForeignKeyTableName = "Sector";
                schema.Columns.Add(colvarSectorID);
                
                TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
                colvarMediaType.ColumnName = "MediaType";
                colvarMediaType.DataType = DbType.AnsiString;
                // MediaType holds at most 5 characters.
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
                // DefaultSetting holds the SQL Server default expression as text; "((0))" gives
                // false for this flag column, and the same default is used by the other Boolean
                // columns below.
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
                // The default getdate() is evaluated by the database server, not by this code.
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
                // The database column is named IN, a SQL keyword, while the property and the
                // Columns field use the name InX; Columns.InX holds "IN" to bridge the two.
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
                
                // The finished schema is stored for this type before being registered with the
                // provider under the table name.
                BaseSchema = schema;
                //add this schema to the provider
                DataService.Providers["Calletor"].AddSchema("SubSector",schema);
            }
        }
        #endregion
        
		#region Props
		
		  
		[XmlAttribute("SubSectorID")]
		[Bindable(true)]
		public int SubSectorID 
		{
			// Each getter and setter goes through the base class column store, keyed by the
			// database column name from the Columns struct, and converts to the property's type.
			get { return GetColumnValue<int>(Columns.SubSectorID); }
			set { SetColumnValue(Columns.SubSectorID, value); }
		}
		  
		[XmlAttribute("SubSectorCode")]
		[Bindable(true)]
		public int SubSectorCode 
		{
			get { return GetColumnValue<int>(Columns.SubSectorCode); }
			set { SetColumnValue(Columns.SubSectorCode, value); }
		}
		  
		[XmlAttribute("SubSectorName")]
		[Bindable(true)]
		public string SubSectorName 
		{
			// Nullable in the schema, so the getter may return null.
			get { return GetColumnValue<string>(Columns.SubSectorName); }
			set { SetColumnValue(Columns.SubSectorName, value); }
		}
		  
		[XmlAttribute("SectorID")]
		[Bindable(true)]
		public int? SectorID 
		{
			// int? lets a database null come back as null instead of 0.
			get { return GetColumnValue<int?>(Columns.SectorID); }
			set { SetColumnValue(Columns.SectorID, value); }
		}
		  
		[XmlAttribute("MediaType")]
		[Bindable(true)]
		public string MediaType 
		{
			get { return GetColumnValue<string>(Columns.MediaType); }
			set { SetColumnValue(Columns.MediaType, value); }
		}
		  
		[XmlAttribute("Tv")]
		[Bindable(true)]
		public bool Tv 
		{
			// The property is named Tv but reads the column "TV"; Columns.Tv supplies the database
			// name, and the five flags below follow the same pattern.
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
			// Not nullable; Insert and Update take both dates as explicit arguments and write them
			// as given.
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
			// Reads the database column "IN" through Columns.InX.
			get { return GetColumnValue<bool>(Columns.InX); }
			set { SetColumnValue(Columns.InX, value); }
		}
		
		#endregion
    
		
	    #region ForeignKey Properties
		
		/// <summary>
		/// Runs a new query on every call, loading the Category rows whose SubSectorID equals this
		/// record's key; nothing is cached on the object.
		/// </summary>
		public CategoryCollection  CategoryRecords()
		{
			return new CategoryCollection().Where(Category.Columns.SubSectorID, SubSectorID).Load();
		}
		#endregion

	
		
		#region OneToOne Properties
		
		/// <summary>
		/// Returns a Sector ActiveRecord
		/// </summary>
		public Sector Sector 
		{
			// Each read calls Sector.FetchByID with the current SectorID, so repeated reads query
			// again and follow any change made to SectorID.
			get { return Sector.FetchByID(this.SectorID); }
			// Only the assigned Sector's SectorID is copied into this record's SectorID column;
			// the Sector object itself is neither stored nor saved.
			set { SetColumnValue("SectorID", value.SectorID); }
		}
        #endregion
        #region PrimaryKey Methods		
        
        /// <summary>
        /// The base class assigns the key first, and then SetPKValues is called.
        /// </summary>
        protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            SetPKValues();
        }
		
		
		
		#endregion


        #region ObjectDataSource support
		
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		public static void Insert(int varSubSectorCode,string varSubSectorName,int? varSectorID,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// The parameterless constructor marks the item new, so the Save below inserts;
			// SubSectorID is left to the database identity.
			SubSector item = new SubSector();
			
			item.SubSectorCode = varSubSectorCode;
			item.SubSectorName = varSubSectorName;
			item.SectorID = varSectorID;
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
			
			// Chooses whose name to pass to Save: the web request's user when an HttpContext
			// exists, otherwise the thread's current principal, which covers code running outside
			// a web request.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(int varSubSectorID,int varSubSectorCode,string varSubSectorName,int? varSectorID,string varMediaType,bool varTv,bool varRd,bool varCb,bool varPr,bool varOd,bool varNs,DateTime varDateAdded,DateTime varDateModified,bool varInX)
		{
			// Builds a fresh object instead of loading the row, then assigns every column from the
			// arguments, so the saved values come only from the caller and not from the defaults
			// set by the constructor.
			SubSector item = new SubSector();
			
			item.SubSectorID = varSubSectorID;
			item.SubSectorCode = varSubSectorCode;
			item.SubSectorName = varSubSectorName;
			item.SectorID = varSectorID;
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
			
			// Must come before Save: the constructor marked the item new, and without this line
			// Save would insert a new row instead of updating the row whose key is varSubSectorID.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		#endregion
        
        
        
        #region Typed Columns
        
        
        public static TableSchema.TableColumn SubSectorIDColumn
        {
            // Index 0 is SubSectorID because it is the first column added in GetTableSchema; each
            // accessor below uses the next index in that order.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn SubSectorCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn SubSectorNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn SectorIDColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn MediaTypeColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        public static TableSchema.TableColumn TvColumn
        {
            // Index 5 is "TV", the first of the six Boolean columns that take indexes 5 to 10.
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
            // Indexes 11 and 12 are the two date columns, added after the six flags.
            get { return Schema.Columns[11]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        
        
        public static TableSchema.TableColumn InXColumn
        {
            // Index 13 is the last column added, "IN".
            get { return Schema.Columns[13]; }
        }
        
        
        
        #endregion

        #region Columns Struct
		/// <summary>
		/// Holds the database column names as strings, used as keys for GetColumnValue,
		/// SetColumnValue and queries such as the Where in CategoryRecords.
		/// </summary>
		public struct Columns
		{
			 public static string SubSectorID = @"SubSectorID";
			 public static string SubSectorCode = @"SubSectorCode";
			 public static string SubSectorName = @"SubSectorName";
			 public static string SectorID = @"SectorID";
			 public static string MediaType = @"MediaType";
			 /// <summary>
			 /// The field is named Tv but holds the database name "TV"; the flags Rd to Ns follow
			 /// the same pattern of a mixed-case field and an upper-case column.
			 /// </summary>
			 public static string Tv = @"TV";
			 public static string Rd = @"RD";
			 public static string Cb = @"CB";
			 public static string Pr = @"PR";
			 public static string Od = @"OD";
			 public static string Ns = @"NS";
			 public static string DateAdded = @"DateAdded";
			 public static string DateModified = @"DateModified";
			 /// <summary>
			 /// Maps the field InX to the database column "IN".
			 /// </summary>
			 public static string InX = @"IN";
						
		}
		#endregion
		#region Update PK Collections

        /// <summary>
        /// Called from SetPrimaryKey after a key is assigned; as shown it changes no other state.
        /// </summary>
        public void SetPKValues()
        {
}
        #endregion
    

        #region Deep Save

		/// <summary>
		/// Saves only this record through Save(); related Category rows and the Sector are not
		/// saved by this call.
		/// </summary>
		public void DeepSave()
		{
			Save();
		}
		
        #endregion
	}
}
