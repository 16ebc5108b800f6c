/*
 * Maps the tblSearchAll table in the dbo schema of the Calletor data provider as a SubSonic active
 * record, with a matching typed collection. The first construction or first read of Schema builds
 * the column list once, stores it as the shared base schema and registers it with the provider, so
 * later instances, queries and collections reuse it. Each property reads or writes one column by
 * name through the base record's value store, and the Columns struct holds the same names for
 * building queries. The static Insert and Update fill a fresh record from their arguments and save
 * it under the current web or thread user name.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// Strongly-typed collection for the TblSearchAll class.
    /// </summary>
    [Serializable]
    public class TblSearchAllCollection : ActiveList<TblSearchAll, TblSearchAllCollection>
    {	   
        /// <summary>
        /// Starts empty; rows come in through the ActiveList base's load methods, such as the
        /// LoadAndCloseReader and Where(...).Load() calls the controller makes.
        /// </summary>
        public TblSearchAllCollection() {}
        
    }
    /// <summary>
    /// This is an ActiveRecord class which wraps the tblSearchAll table.
    /// </summary>
    [Serializable]
    public class TblSearchAll : ActiveRecord<TblSearchAll>
    {
        #region .ctors and Default Settings
        
        /// <summary>
        /// Creates an unsaved record. The schema is ensured first so the column list exists before
        /// defaults are applied, and the record is then marked new so a later Save inserts it.
        /// </summary>
        public TblSearchAll()
        {
	        SetSQLProps();
	        InitSetDefaults();
	        MarkNew();
        }
        
        /// <summary>
        /// Thin wrapper so every constructor applies the same defaults with the same call.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }
        
        /// <summary>
        /// Like the parameterless constructor, but SetDefaults is never called here. When
        /// useDatabaseDefaults is true, ForceDefaults is applied instead; when it is false, no
        /// defaults are applied at all before the record is marked new.
        /// </summary>
        public TblSearchAll(bool useDatabaseDefaults)
        {
	        SetSQLProps();
	        if(useDatabaseDefaults)
		        ForceDefaults();
	        MarkNew();
        }
        
      
        
        /// <summary>
        /// Loads the existing row whose primary key (ID) equals keyID. Unlike the other
        /// constructors that build a blank record, MarkNew is not called, so the record keeps
        /// whatever state LoadByKey gives it.
        /// </summary>
        public TblSearchAll(object keyID)
        {
	        SetSQLProps();
	        InitSetDefaults();
	        LoadByKey(keyID);
        }
        
        /// <summary>
        /// Loads a row by matching an arbitrary column instead of the key. The column name should
        /// be one of the Columns constants, for example Columns.SiteUserID together with a user id.
        /// </summary>
        public TblSearchAll(string columnName, object columnValue)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }
        
        /// <summary>
        /// Only ensures the table schema. It is static so that both the constructors and the static
        /// Schema getter can call it without an instance.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }
        
        #endregion
        
        #region Schema and Query accessor
        
        /// <summary>
        /// Returns a new query over this table, obtaining the schema through the Schema getter so
        /// it is built first if no record has been created yet.
        /// </summary>
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
        
        public static TableSchema.Table Schema
        {
            get
            {
                // Lazy fallback for static callers such as the controller's FetchAll: if no
                // instance has built the schema yet, reading Schema builds and stores it before
                // returning.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
        
        private static void GetTableSchema() 
        {
            // The build runs once. After the schema is initialized this guard skips the body, so
            // the column list and the provider registration are not repeated for every new record.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("tblSearchAll", TableType.Table, DataService.GetInstance("Calletor"));
                // Columns start empty and are appended below in table order; that order is the
                // order of this collection.
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarId = new TableSchema.TableColumn(schema);
                colvarId.ColumnName = "ID";
                colvarId.DataType = DbType.Int32;
                // MaxLength 0 is used only for the fixed-size Int32 and Boolean columns; only the
                // string columns carry a real length.
                colvarId.MaxLength = 0;
                // ID is an identity column filled by the database on insert. That is why Insert
                // takes no id argument and only Update sets Id.
                colvarId.AutoIncrement = true;
                colvarId.IsNullable = false;
                // ID is the sole primary key. It is the column that LoadByKey, the controller's
                // FetchByID and the Update methods target.
                colvarId.IsPrimaryKey = true;
                colvarId.IsForeignKey = false;
                colvarId.IsReadOnly = false;
                colvarId.DefaultSetting = @"";
                colvarId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarId);
                
                TableSchema.TableColumn colvarSiteUserID = new TableSchema.TableColumn(schema);
                colvarSiteUserID.ColumnName = "SiteUserID";
                colvarSiteUserID.DataType = DbType.Int32;
                colvarSiteUserID.MaxLength = 0;
                colvarSiteUserID.AutoIncrement = false;
                // SiteUserID is required, and this schema does not declare it as a foreign key, so
                // no relation to a user table is described here.
                colvarSiteUserID.IsNullable = false;
                colvarSiteUserID.IsPrimaryKey = false;
                colvarSiteUserID.IsForeignKey = false;
                colvarSiteUserID.IsReadOnly = false;
                colvarSiteUserID.DefaultSetting = @"";
                colvarSiteUserID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSiteUserID);
                
                TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
                colvarMediaType.ColumnName = "MediaType";
                colvarMediaType.DataType = DbType.String;
                // 50 is the declared character limit for MediaType. Sector, SubSector, Category,
                // Advertiser and Agency use the same limit.
                colvarMediaType.MaxLength = 50;
                colvarMediaType.AutoIncrement = false;
                // MediaType is required, as are ID, SiteUserID and Layout; every other column
                // accepts null.
                colvarMediaType.IsNullable = false;
                colvarMediaType.IsPrimaryKey = false;
                colvarMediaType.IsForeignKey = false;
                colvarMediaType.IsReadOnly = false;
                colvarMediaType.DefaultSetting = @"";
                colvarMediaType.ForeignKeyTableName = "";
                schema.Columns.Add(colvarMediaType);
                
                TableSchema.TableColumn colvarTVChannels = new TableSchema.TableColumn(schema);
                colvarTVChannels.ColumnName = "TVChannels";
                colvarTVChannels.DataType = DbType.String;
                // A MaxLength of -1 marks an unbounded text column. All five channel and media
                // columns (TV, radio, cable, press, internet) are declared this way.
                colvarTVChannels.MaxLength = -1;
                colvarTVChannels.AutoIncrement = false;
                colvarTVChannels.IsNullable = true;
                colvarTVChannels.IsPrimaryKey = false;
                colvarTVChannels.IsForeignKey = false;
                colvarTVChannels.IsReadOnly = false;
                colvarTVChannels.DefaultSetting = @"";
                colvarTVChannels.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTVChannels);
                
                TableSchema.TableColumn colvarRadioChannels = new TableSchema.TableColumn(schema);
                colvarRadioChannels.ColumnName = "RadioChannels";
                colvarRadioChannels.DataType = DbType.String;
                colvarRadioChannels.MaxLength = -1;
                colvarRadioChannels.AutoIncrement = false;
                colvarRadioChannels.IsNullable = true;
                colvarRadioChannels.IsPrimaryKey = false;
                colvarRadioChannels.IsForeignKey = false;
                colvarRadioChannels.IsReadOnly = false;
                colvarRadioChannels.DefaultSetting = @"";
                colvarRadioChannels.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRadioChannels);
                
                TableSchema.TableColumn colvarCableChannels = new TableSchema.TableColumn(schema);
                colvarCableChannels.ColumnName = "CableChannels";
                colvarCableChannels.DataType = DbType.String;
                colvarCableChannels.MaxLength = -1;
                colvarCableChannels.AutoIncrement = false;
                colvarCableChannels.IsNullable = true;
                colvarCableChannels.IsPrimaryKey = false;
                colvarCableChannels.IsForeignKey = false;
                colvarCableChannels.IsReadOnly = false;
                colvarCableChannels.DefaultSetting = @"";
                colvarCableChannels.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCableChannels);
                
                TableSchema.TableColumn colvarPressMedia = new TableSchema.TableColumn(schema);
                colvarPressMedia.ColumnName = "PressMedia";
                colvarPressMedia.DataType = DbType.String;
                colvarPressMedia.MaxLength = -1;
                colvarPressMedia.AutoIncrement = false;
                colvarPressMedia.IsNullable = true;
                colvarPressMedia.IsPrimaryKey = false;
                colvarPressMedia.IsForeignKey = false;
                colvarPressMedia.IsReadOnly = false;
                colvarPressMedia.DefaultSetting = @"";
                colvarPressMedia.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPressMedia);
                
                TableSchema.TableColumn colvarInternetMedia = new TableSchema.TableColumn(schema);
                colvarInternetMedia.ColumnName = "InternetMedia";
                colvarInternetMedia.DataType = DbType.String;
                colvarInternetMedia.MaxLength = -1;
                colvarInternetMedia.AutoIncrement = false;
                colvarInternetMedia.IsNullable = true;
                colvarInternetMedia.IsPrimaryKey = false;
                colvarInternetMedia.IsForeignKey = false;
                colvarInternetMedia.IsReadOnly = false;
                colvarInternetMedia.DefaultSetting = @"";
                colvarInternetMedia.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetMedia);
                
                TableSchema.TableColumn colvarSector = new TableSchema.TableColumn(schema);
                colvarSector.ColumnName = "Sector";
                colvarSector.DataType = DbType.String;
                colvarSector.MaxLength = 50;
                colvarSector.AutoIncrement = false;
                colvarSector.IsNullable = true;
                colvarSector.IsPrimaryKey = false;
                colvarSector.IsForeignKey = false;
                colvarSector.IsReadOnly = false;
                colvarSector.DefaultSetting = @"";
                colvarSector.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSector);
                
                TableSchema.TableColumn colvarSubSector = new TableSchema.TableColumn(schema);
                colvarSubSector.ColumnName = "SubSector";
                colvarSubSector.DataType = DbType.String;
                colvarSubSector.MaxLength = 50;
                colvarSubSector.AutoIncrement = false;
                colvarSubSector.IsNullable = true;
                colvarSubSector.IsPrimaryKey = false;
                colvarSubSector.IsForeignKey = false;
                colvarSubSector.IsReadOnly = false;
                colvarSubSector.DefaultSetting = @"";
                colvarSubSector.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSubSector);
                
                TableSchema.TableColumn colvarCategory = new TableSchema.TableColumn(schema);
                colvarCategory.ColumnName = "Category";
                colvarCategory.DataType = DbType.String;
                colvarCategory.MaxLength = 50;
                colvarCategory.AutoIncrement = false;
                colvarCategory.IsNullable = true;
                colvarCategory.IsPrimaryKey = false;
                colvarCategory.IsForeignKey = false;
                colvarCategory.IsReadOnly = false;
                colvarCategory.DefaultSetting = @"";
                colvarCategory.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCategory);
                
                TableSchema.TableColumn colvarAdvertiser = new TableSchema.TableColumn(schema);
                colvarAdvertiser.ColumnName = "Advertiser";
                colvarAdvertiser.DataType = DbType.String;
                colvarAdvertiser.MaxLength = 50;
                colvarAdvertiser.AutoIncrement = false;
                colvarAdvertiser.IsNullable = true;
                colvarAdvertiser.IsPrimaryKey = false;
                colvarAdvertiser.IsForeignKey = false;
                colvarAdvertiser.IsReadOnly = false;
                colvarAdvertiser.DefaultSetting = @"";
                colvarAdvertiser.ForeignKeyTableName = "";
                schema.Columns.Add(colvarAdvertiser);
                
                TableSchema.TableColumn colvarAgency = new TableSchema.TableColumn(schema);
                colvarAgency.ColumnName = "Agency";
                colvarAgency.DataType = DbType.String;
                colvarAgency.MaxLength = 50;
                colvarAgency.AutoIncrement = false;
                colvarAgency.IsNullable = true;
                colvarAgency.IsPrimaryKey = false;
                colvarAgency.IsForeignKey = false;
                colvarAgency.IsReadOnly = false;
                colvarAgency.DefaultSetting = @"";
                colvarAgency.ForeignKeyTableName = "";
                schema.Columns.Add(colvarAgency);
                
                TableSchema.TableColumn colvarProduct = new TableSchema.TableColumn(schema);
                colvarProduct.ColumnName = "Product";
                colvarProduct.DataType = DbType.String;
                // Product allows up to 350 characters, the same limit as Layout.
                colvarProduct.MaxLength = 350;
                colvarProduct.AutoIncrement = false;
                colvarProduct.IsNullable = true;
                colvarProduct.IsPrimaryKey = false;
                colvarProduct.IsForeignKey = false;
                colvarProduct.IsReadOnly = false;
                colvarProduct.DefaultSetting = @"";
                colvarProduct.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProduct);
                
                TableSchema.TableColumn colvarIscategory = new TableSchema.TableColumn(schema);
                colvarIscategory.ColumnName = "Iscategory";
                // Boolean and nullable, which is why the Iscategory property is typed bool? and
                // can hold no value as well as true or false. IsProduct and IsAdvertiser are
                // declared the same way.
                colvarIscategory.DataType = DbType.Boolean;
                colvarIscategory.MaxLength = 0;
                colvarIscategory.AutoIncrement = false;
                colvarIscategory.IsNullable = true;
                colvarIscategory.IsPrimaryKey = false;
                colvarIscategory.IsForeignKey = false;
                colvarIscategory.IsReadOnly = false;
                colvarIscategory.DefaultSetting = @"";
                colvarIscategory.ForeignKeyTableName = "";
                schema.Columns.Add(colvarIscategory);
                
                TableSchema.TableColumn colvarIsProduct = new TableSchema.TableColumn(schema);
                colvarIsProduct.ColumnName = "IsProduct";
                colvarIsProduct.DataType = DbType.Boolean;
                colvarIsProduct.MaxLength = 0;
                colvarIsProduct.AutoIncrement = false;
                colvarIsProduct.IsNullable = true;
                colvarIsProduct.IsPrimaryKey = false;
                colvarIsProduct.IsForeignKey = false;
                colvarIsProduct.IsReadOnly = false;
                colvarIsProduct.DefaultSetting = @"";
                colvarIsProduct.ForeignKeyTableName = "";
                schema.Columns.Add(colvarIsProduct);
                
                TableSchema.TableColumn colvarIsAdvertiser = new TableSchema.TableColumn(schema);
                colvarIsAdvertiser.ColumnName = "IsAdvertiser";
                colvarIsAdvertiser.DataType = DbType.Boolean;
                colvarIsAdvertiser.MaxLength = 0;
                colvarIsAdvertiser.AutoIncrement = false;
                colvarIsAdvertiser.IsNullable = true;
                colvarIsAdvertiser.IsPrimaryKey = false;
                colvarIsAdvertiser.IsForeignKey = false;
                colvarIsAdvertiser.IsReadOnly = false;
                colvarIsAdvertiser.DefaultSetting = @"";
                colvarIsAdvertiser.ForeignKeyTableName = "";
                schema.Columns.Add(colvarIsAdvertiser);
                
                TableSchema.TableColumn colvarLayout = new TableSchema.TableColumn(schema);
                colvarLayout.ColumnName = "Layout";
                colvarLayout.DataType = DbType.String;
                colvarLayout.MaxLength = 350;
                colvarLayout.AutoIncrement = false;
                // Layout is not nullable, so callers of Insert and Update need to pass a value for
                // it.
                colvarLayout.IsNullable = false;
                colvarLayout.IsPrimaryKey = false;
                colvarLayout.IsForeignKey = false;
                colvarLayout.IsReadOnly = false;
                colvarLayout.DefaultSetting = @"";
                colvarLayout.ForeignKeyTableName = "";
                schema.Columns.Add(colvarLayout);
                
                
                // The finished schema becomes the shared base schema and is then registered with
                // the Calletor provider under the table name, so queries through that provider can
                // find it. Both steps happen only after every column has been added.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("tblSearchAll",schema);
            }
        }
        #endregion
        
        #region Props
        
      
        /// <summary>
        /// Every property carries XmlAttribute, so XML serialization writes it as an attribute
        /// named after the property.
        /// </summary>
        [XmlAttribute("Id")]
        public int Id 
        {
	        // Values go through the base record's column store by column name. The table spells
	        // the key column ID, while the property is named Id.
	        get { return GetColumnValue<int>("ID"); }
	        // The setter goes through SetColumnValue rather than a backing field, so the base
	        // record sees each change to the column.
	        set { SetColumnValue("ID", value); }
        }
        
        [XmlAttribute("SiteUserID")]
        public int SiteUserID 
        {
	        // Read as a plain int because the column is declared non-nullable.
	        get { return GetColumnValue<int>("SiteUserID"); }
	        set { SetColumnValue("SiteUserID", value); }
        }
        
        [XmlAttribute("MediaType")]
        public string MediaType 
        {
	        get { return GetColumnValue<string>("MediaType"); }
	        set { SetColumnValue("MediaType", value); }
        }
        
        [XmlAttribute("TVChannels")]
        public string TVChannels 
        {
	        // Nullable string columns such as TVChannels can come back null when the row holds no
	        // value.
	        get { return GetColumnValue<string>("TVChannels"); }
	        set { SetColumnValue("TVChannels", value); }
        }
        
        [XmlAttribute("RadioChannels")]
        public string RadioChannels 
        {
	        get { return GetColumnValue<string>("RadioChannels"); }
	        set { SetColumnValue("RadioChannels", value); }
        }
        
        [XmlAttribute("CableChannels")]
        public string CableChannels 
        {
	        get { return GetColumnValue<string>("CableChannels"); }
	        set { SetColumnValue("CableChannels", value); }
        }
        
        [XmlAttribute("PressMedia")]
        public string PressMedia 
        {
	        get { return GetColumnValue<string>("PressMedia"); }
	        set { SetColumnValue("PressMedia", value); }
        }
        
        [XmlAttribute("InternetMedia")]
        public string InternetMedia 
        {
	        get { return GetColumnValue<string>("InternetMedia"); }
	        set { SetColumnValue("InternetMedia", value); }
        }
        
        [XmlAttribute("Sector")]
        public string Sector 
        {
	        get { return GetColumnValue<string>("Sector"); }
	        set { SetColumnValue("Sector", value); }
        }
        
        [XmlAttribute("SubSector")]
        public string SubSector 
        {
	        get { return GetColumnValue<string>("SubSector"); }
	        set { SetColumnValue("SubSector", value); }
        }
        
        [XmlAttribute("Category")]
        public string Category 
        {
	        get { return GetColumnValue<string>("Category"); }
	        set { SetColumnValue("Category", value); }
        }
        
        [XmlAttribute("Advertiser")]
        public string Advertiser 
        {
	        get { return GetColumnValue<string>("Advertiser"); }
	        set { SetColumnValue("Advertiser", value); }
        }
        
        [XmlAttribute("Agency")]
        public string Agency 
        {
	        get { return GetColumnValue<string>("Agency"); }
	        set { SetColumnValue("Agency", value); }
        }
        
        [XmlAttribute("Product")]
        public string Product 
        {
	        get { return GetColumnValue<string>("Product"); }
	        set { SetColumnValue("Product", value); }
        }
        
        [XmlAttribute("Iscategory")]
        public bool? Iscategory 
        {
	        // Read as bool? because the column is nullable; a missing value stays null rather than
	        // becoming false.
	        get { return GetColumnValue<bool?>("Iscategory"); }
	        set { SetColumnValue("Iscategory", value); }
        }
        
        [XmlAttribute("IsProduct")]
        public bool? IsProduct 
        {
	        get { return GetColumnValue<bool?>("IsProduct"); }
	        set { SetColumnValue("IsProduct", value); }
        }
        
        [XmlAttribute("IsAdvertiser")]
        public bool? IsAdvertiser 
        {
	        get { return GetColumnValue<bool?>("IsAdvertiser"); }
	        set { SetColumnValue("IsAdvertiser", value); }
        }
        
        [XmlAttribute("Layout")]
        public string Layout 
        {
	        get { return GetColumnValue<string>("Layout"); }
	        set { SetColumnValue("Layout", value); }
        }
        
        #endregion
        
        #region Columns Struct
        /// <summary>
        /// Column names held as static strings for queries and LoadByParam. Each value matches the
        /// ColumnName set in GetTableSchema.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// The key constant holds the table's spelling, ID, not the property name Id.
            /// </summary>
            public static string Id = @"ID";
            
            public static string SiteUserID = @"SiteUserID";
            
            public static string MediaType = @"MediaType";
            
            public static string TVChannels = @"TVChannels";
            
            public static string RadioChannels = @"RadioChannels";
            
            public static string CableChannels = @"CableChannels";
            
            public static string PressMedia = @"PressMedia";
            
            public static string InternetMedia = @"InternetMedia";
            
            public static string Sector = @"Sector";
            
            public static string SubSector = @"SubSector";
            
            public static string Category = @"Category";
            
            public static string Advertiser = @"Advertiser";
            
            public static string Agency = @"Agency";
            
            public static string Product = @"Product";
            
            public static string Iscategory = @"Iscategory";
            
            public static string IsProduct = @"IsProduct";
            
            public static string IsAdvertiser = @"IsAdvertiser";
            
            public static string Layout = @"Layout";
            
        }
        #endregion
        #region Methods
        #region Insert
        /// <summary>
        /// Adds a new row from the given values. Every column except ID is set, since ID is left to
        /// the database identity. Nullable arguments may be null, but MediaType and Layout map to
        /// required columns.
        /// </summary>
        public static void Insert(int varSiteUserID,string varMediaType,string varTVChannels,string varRadioChannels,string varCableChannels,string varPressMedia,string varInternetMedia,string varSector,string varSubSector,string varCategory,string varAdvertiser,string varAgency,string varProduct,bool? varIscategory,bool? varIsProduct,bool? varIsAdvertiser,string varLayout)
	    {
		    // The parameterless constructor marks the record new, so the Save below writes an
		    // insert.
		    TblSearchAll item = new TblSearchAll();
		    
            item.SiteUserID = varSiteUserID;
            
            item.MediaType = varMediaType;
            
            item.TVChannels = varTVChannels;
            
            item.RadioChannels = varRadioChannels;
            
            item.CableChannels = varCableChannels;
            
            item.PressMedia = varPressMedia;
            
            item.InternetMedia = varInternetMedia;
            
            item.Sector = varSector;
            
            item.SubSector = varSubSector;
            
            item.Category = varCategory;
            
            item.Advertiser = varAdvertiser;
            
            item.Agency = varAgency;
            
            item.Product = varProduct;
            
            item.Iscategory = varIscategory;
            
            item.IsProduct = varIsProduct;
            
            item.IsAdvertiser = varIsAdvertiser;
            
            item.Layout = varLayout;
            
	    
		    // Saves under the web request user's name when a request is in progress, and otherwise
		    // under the current thread principal's name, so the call also works outside a web
		    // request.
		    if (System.Web.HttpContext.Current != null)
			    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
			    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
	    }
	    
	    #endregion
    	
	    #region Update
	    /// <summary>
	    /// Overwrites the row with the given Id with every supplied value, without reading the row
	    /// first. Every argument is written, nulls included, so a column that should not change
	    /// must still be passed its current value. For example, Update(7, ...) with varSector null
	    /// leaves Sector null in row 7.
	    /// </summary>
	    public static void Update(int varId,int varSiteUserID,string varMediaType,string varTVChannels,string varRadioChannels,string varCableChannels,string varPressMedia,string varInternetMedia,string varSector,string varSubSector,string varCategory,string varAdvertiser,string varAgency,string varProduct,bool? varIscategory,bool? varIsProduct,bool? varIsAdvertiser,string varLayout)
	    {
		    TblSearchAll item = new TblSearchAll();
		    
			    // Id selects the row the save targets. It is set like any other column because the
			    // record is never loaded.
			    item.Id = varId;
		    
			    item.SiteUserID = varSiteUserID;
		    
			    item.MediaType = varMediaType;
		    
			    item.TVChannels = varTVChannels;
		    
			    item.RadioChannels = varRadioChannels;
		    
			    item.CableChannels = varCableChannels;
		    
			    item.PressMedia = varPressMedia;
		    
			    item.InternetMedia = varInternetMedia;
		    
			    item.Sector = varSector;
		    
			    item.SubSector = varSubSector;
		    
			    item.Category = varCategory;
		    
			    item.Advertiser = varAdvertiser;
		    
			    item.Agency = varAgency;
		    
			    item.Product = varProduct;
		    
			    item.Iscategory = varIscategory;
		    
			    item.IsProduct = varIsProduct;
		    
			    item.IsAdvertiser = varIsAdvertiser;
		    
			    item.Layout = varLayout;
		    
	        // Clearing IsNew after the new-record constructor makes Save treat this as an existing
	        // row and update it by key, instead of inserting another row.
	        item.IsNew = false;
	        // Same user-name choice as in Insert: the request user inside a web request, otherwise
	        // the thread principal.
	        if (System.Web.HttpContext.Current != null)
			    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
		    else
			    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
	    #endregion
	    #endregion
    }
}
