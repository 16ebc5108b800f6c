/*
 * Maps one row of the dbo.NewCommercialLog table onto a SubSonic ActiveRecord object, with sixteen
 * typed properties that read and write column values by name. A static schema of sixteen columns
 * is built when a constructor or the Schema property first needs it, and is registered with the
 * "Calletor" data provider. Every constructor calls SetSQLProps first, so that schema exists
 * before defaults are applied or a row is loaded. Property accessors find columns through the name
 * strings in the nested Columns struct, while the typed column accessors fetch them by position in
 * the schema. The static Insert and Update methods fill a fresh object from their arguments and
 * save it under the current user's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// This is an ActiveRecord class which wraps the NewCommercialLog table.
    /// </summary>
    [Serializable]
    public class NewCommercialLog : ActiveRecord<NewCommercialLog>, IActiveRecord
    {
        #region .ctors and Default Settings
        
        /// <summary>
        /// Creates an empty record for insertion: the schema is ensured, SetDefaults runs through
        /// InitSetDefaults, and MarkNew flags the object so that a later Save inserts a row. Insert
        /// and Update both start from this constructor.
        /// </summary>
        public NewCommercialLog()
        {
          // Runs first so that the table schema is built and registered before anything touches
          // column values.
          SetSQLProps();
          InitSetDefaults();
          MarkNew();
        }
        /// <summary>
        /// Thin wrapper shared by the constructors that apply code defaults; the bool constructor
        /// is the only one that skips it.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }
        
        /// <summary>
        /// Alternative to the parameterless constructor: SetDefaults is not run here. When
        /// useDatabaseDefaults is true, ForceDefaults is called instead; when it is false, the
        /// column values are left unset. In both cases the object is marked new.
        /// </summary>
        public NewCommercialLog(bool useDatabaseDefaults)
        {
          SetSQLProps();
          if(useDatabaseDefaults)
            ForceDefaults();
          MarkNew();
        }
        
        /// <summary>
        /// Loads an existing row by its primary key value, the NewCommercialLogID column. Defaults
        /// are set first and LoadByKey then fills the columns from the row. Unlike the two
        /// constructors above, this one does not call MarkNew.
        /// </summary>
        public NewCommercialLog(object keyID)
        {
          SetSQLProps();
          InitSetDefaults();
          LoadByKey(keyID);
        }
         
        /// <summary>
        /// Loads the record through a single column and value match; for example, passing
        /// Columns.MediaCode and 42 selects by the MediaCode column.
        /// </summary>
        public NewCommercialLog(string columnName, object columnValue)
        {
          SetSQLProps();
          InitSetDefaults();
          LoadByParam(columnName,columnValue);
        }
        
        /// <summary>
        /// Named entry point used by every constructor and by Schema. It only forwards to
        /// GetTableSchema, whose guard lets repeated calls skip the build.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }
        
        #endregion
        
        #region Schema and Query Accessor
        /// <summary>
        /// Starts a SubSonic Query against this table. Going through Schema lets the query be built
        /// before any instance has been constructed.
        /// </summary>
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
        /// <summary>
        /// Lazily exposes the table definition: if BaseSchema is still null, SetSQLProps builds and
        /// registers it. Static callers such as CreateQuery and the typed column accessors can
        /// therefore use it without creating an instance first.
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
        /// Builds the column list once per process and registers it with the "Calletor" provider,
        /// so queries can find the "NewCommercialLog" table by name. The order of the Columns.Add
        /// calls fixes the indexes used by the typed column accessors further down.
        /// </summary>
        private static void GetTableSchema() 
        {
            // IsSchemaInitialized is inherited from the base class; when it is true, both the
            // column build and the AddSchema registration are skipped.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("NewCommercialLog", TableType.Table, DataService.GetInstance("Calletor"));
                // The table is bound to the provider named "Calletor", the same name used for
                // AddSchema at the end. Its column collection starts empty here, before the
                // sixteen columns are added.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Places the table under the dbo schema.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarNewCommercialLogID = new TableSchema.TableColumn(schema);
                // Primary key: an Int64 column marked AutoIncrement, so its value comes from the
                // database. Insert never assigns it, while Update must be given it to address the
                // row.
                colvarNewCommercialLogID.ColumnName = "NewCommercialLogID";
                colvarNewCommercialLogID.DataType = DbType.Int64;
                colvarNewCommercialLogID.MaxLength = 0;
                colvarNewCommercialLogID.AutoIncrement = true;
                colvarNewCommercialLogID.IsNullable = false;
                colvarNewCommercialLogID.IsPrimaryKey = true;
                colvarNewCommercialLogID.IsForeignKey = false;
                colvarNewCommercialLogID.IsReadOnly = false;
                colvarNewCommercialLogID.DefaultSetting = @"";
                colvarNewCommercialLogID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarNewCommercialLogID);
                
                // DbType.Byte matches the byte? CountryID property, so values run from 0 to 255.
                // IsNullable true is why the property type is nullable.
                TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
                colvarCountryID.ColumnName = "CountryID";
                colvarCountryID.DataType = DbType.Byte;
                colvarCountryID.MaxLength = 0;
                colvarCountryID.AutoIncrement = false;
                colvarCountryID.IsNullable = true;
                colvarCountryID.IsPrimaryKey = false;
                colvarCountryID.IsForeignKey = false;
                colvarCountryID.IsReadOnly = false;
                colvarCountryID.DefaultSetting = @"";
                colvarCountryID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCountryID);
                
                // RFDate is one of three non-nullable DateTime columns, together with DateAdded
                // and DateModified. Their properties are plain DateTime, so Insert and Update take
                // a DateTime value for each of them.
                TableSchema.TableColumn colvarRFDate = new TableSchema.TableColumn(schema);
                colvarRFDate.ColumnName = "RFDate";
                colvarRFDate.DataType = DbType.DateTime;
                colvarRFDate.MaxLength = 0;
                colvarRFDate.AutoIncrement = false;
                colvarRFDate.IsNullable = false;
                colvarRFDate.IsPrimaryKey = false;
                colvarRFDate.IsForeignKey = false;
                colvarRFDate.IsReadOnly = false;
                colvarRFDate.DefaultSetting = @"";
                colvarRFDate.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRFDate);
                
                // TimeStart and TimeEnd are stored as nullable Int32 values. Nothing in this class
                // converts them into times or checks how the two relate.
                TableSchema.TableColumn colvarTimeStart = new TableSchema.TableColumn(schema);
                colvarTimeStart.ColumnName = "TimeStart";
                colvarTimeStart.DataType = DbType.Int32;
                colvarTimeStart.MaxLength = 0;
                colvarTimeStart.AutoIncrement = false;
                colvarTimeStart.IsNullable = true;
                colvarTimeStart.IsPrimaryKey = false;
                colvarTimeStart.IsForeignKey = false;
                colvarTimeStart.IsReadOnly = false;
                colvarTimeStart.DefaultSetting = @"";
                colvarTimeStart.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTimeStart);
                
                TableSchema.TableColumn colvarTimeEnd = new TableSchema.TableColumn(schema);
                colvarTimeEnd.ColumnName = "TimeEnd";
                colvarTimeEnd.DataType = DbType.Int32;
                colvarTimeEnd.MaxLength = 0;
                colvarTimeEnd.AutoIncrement = false;
                colvarTimeEnd.IsNullable = true;
                colvarTimeEnd.IsPrimaryKey = false;
                colvarTimeEnd.IsForeignKey = false;
                colvarTimeEnd.IsReadOnly = false;
                colvarTimeEnd.DefaultSetting = @"";
                colvarTimeEnd.ForeignKeyTableName = "";
                schema.Columns.Add(colvarTimeEnd);
                
                TableSchema.TableColumn colvarMediaCode = new TableSchema.TableColumn(schema);
                colvarMediaCode.ColumnName = "MediaCode";
                colvarMediaCode.DataType = DbType.Int32;
                colvarMediaCode.MaxLength = 0;
                colvarMediaCode.AutoIncrement = false;
                colvarMediaCode.IsNullable = true;
                colvarMediaCode.IsPrimaryKey = false;
                colvarMediaCode.IsForeignKey = false;
                colvarMediaCode.IsReadOnly = false;
                colvarMediaCode.DefaultSetting = @"";
                colvarMediaCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarMediaCode);
                
                // MediaType is the first of the two string columns, and the string columns are the
                // only ones given a MaxLength (100 here). Every numeric and date column uses 0.
                TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
                colvarMediaType.ColumnName = "MediaType";
                colvarMediaType.DataType = DbType.String;
                colvarMediaType.MaxLength = 100;
                colvarMediaType.AutoIncrement = false;
                colvarMediaType.IsNullable = true;
                colvarMediaType.IsPrimaryKey = false;
                colvarMediaType.IsForeignKey = false;
                colvarMediaType.IsReadOnly = false;
                colvarMediaType.DefaultSetting = @"";
                colvarMediaType.ForeignKeyTableName = "";
                schema.Columns.Add(colvarMediaType);
                
                // ProductID, CategoryID, SectorID, SubSectorID, BrandID and AdvertiserID are all
                // nullable Int32 columns with IsForeignKey false. The schema therefore records no
                // link to other tables, and nothing here checks their values.
                TableSchema.TableColumn colvarProductID = new TableSchema.TableColumn(schema);
                colvarProductID.ColumnName = "ProductID";
                colvarProductID.DataType = DbType.Int32;
                colvarProductID.MaxLength = 0;
                colvarProductID.AutoIncrement = false;
                colvarProductID.IsNullable = true;
                colvarProductID.IsPrimaryKey = false;
                colvarProductID.IsForeignKey = false;
                colvarProductID.IsReadOnly = false;
                colvarProductID.DefaultSetting = @"";
                colvarProductID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProductID);
                
                TableSchema.TableColumn colvarCategoryID = new TableSchema.TableColumn(schema);
                colvarCategoryID.ColumnName = "CategoryID";
                colvarCategoryID.DataType = DbType.Int32;
                colvarCategoryID.MaxLength = 0;
                colvarCategoryID.AutoIncrement = false;
                colvarCategoryID.IsNullable = true;
                colvarCategoryID.IsPrimaryKey = false;
                colvarCategoryID.IsForeignKey = false;
                colvarCategoryID.IsReadOnly = false;
                colvarCategoryID.DefaultSetting = @"";
                colvarCategoryID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCategoryID);
                
                TableSchema.TableColumn colvarSectorID = new TableSchema.TableColumn(schema);
                colvarSectorID.ColumnName = "SectorID";
                colvarSectorID.DataType = DbType.Int32;
                colvarSectorID.MaxLength = 0;
                colvarSectorID.AutoIncrement = false;
                colvarSectorID.IsNullable = true;
                colvarSectorID.IsPrimaryKey = false;
                colvarSectorID.IsForeignKey = false;
                colvarSectorID.IsReadOnly = false;
                colvarSectorID.DefaultSetting = @"";
                colvarSectorID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSectorID);
                
                TableSchema.TableColumn colvarSubSectorID = new TableSchema.TableColumn(schema);
                colvarSubSectorID.ColumnName = "SubSectorID";
                colvarSubSectorID.DataType = DbType.Int32;
                colvarSubSectorID.MaxLength = 0;
                colvarSubSectorID.AutoIncrement = false;
                colvarSubSectorID.IsNullable = true;
                colvarSubSectorID.IsPrimaryKey = false;
                colvarSubSectorID.IsForeignKey = false;
                colvarSubSectorID.IsReadOnly = false;
                colvarSubSectorID.DefaultSetting = @"";
                colvarSubSectorID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarSubSectorID);
                
                TableSchema.TableColumn colvarBrandID = new TableSchema.TableColumn(schema);
                colvarBrandID.ColumnName = "BrandID";
                colvarBrandID.DataType = DbType.Int32;
                colvarBrandID.MaxLength = 0;
                colvarBrandID.AutoIncrement = false;
                colvarBrandID.IsNullable = true;
                colvarBrandID.IsPrimaryKey = false;
                colvarBrandID.IsForeignKey = false;
                colvarBrandID.IsReadOnly = false;
                colvarBrandID.DefaultSetting = @"";
                colvarBrandID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarBrandID);
                
                TableSchema.TableColumn colvarAdvertiserID = new TableSchema.TableColumn(schema);
                colvarAdvertiserID.ColumnName = "AdvertiserID";
                colvarAdvertiserID.DataType = DbType.Int32;
                colvarAdvertiserID.MaxLength = 0;
                colvarAdvertiserID.AutoIncrement = false;
                colvarAdvertiserID.IsNullable = true;
                colvarAdvertiserID.IsPrimaryKey = false;
                colvarAdvertiserID.IsForeignKey = false;
                colvarAdvertiserID.IsReadOnly = false;
                colvarAdvertiserID.DefaultSetting = @"";
                colvarAdvertiserID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarAdvertiserID);
                
                // VideoAudioImage is the second string column, recorded with a MaxLength of 300.
                TableSchema.TableColumn colvarVideoAudioImage = new TableSchema.TableColumn(schema);
                colvarVideoAudioImage.ColumnName = "VideoAudioImage";
                colvarVideoAudioImage.DataType = DbType.String;
                colvarVideoAudioImage.MaxLength = 300;
                colvarVideoAudioImage.AutoIncrement = false;
                colvarVideoAudioImage.IsNullable = true;
                colvarVideoAudioImage.IsPrimaryKey = false;
                colvarVideoAudioImage.IsForeignKey = false;
                colvarVideoAudioImage.IsReadOnly = false;
                colvarVideoAudioImage.DefaultSetting = @"";
                colvarVideoAudioImage.ForeignKeyTableName = "";
                schema.Columns.Add(colvarVideoAudioImage);
                
                // DateAdded and DateModified have an empty DefaultSetting, so nothing in this
                // schema fills them in. Insert and Update both take them from the caller.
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
                
                // BaseSchema is assigned before registration, so from here on the Schema getter
                // returns this instance instead of rebuilding it.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("NewCommercialLog",schema);
            }
        }
        #endregion
        
        #region Props
        
        /// <summary>
        /// XmlAttribute makes XmlSerializer write the key as an attribute named NewCommercialLogID,
        /// and Bindable(true) offers the property to data binding. Every property below carries the
        /// same pair of attributes.
        /// </summary>
        [XmlAttribute("NewCommercialLogID")]
        [Bindable(true)]
        public long NewCommercialLogID 
	    {
		    get
		    {
			    // Reads the value stored under the column name from the Columns struct and returns
			    // it as long. All sixteen getters use this same lookup by name.
			    return GetColumnValue<long>(Columns.NewCommercialLogID);
		    }
            set 
		    {
			    // Stores the value under the same column name on the record, where Save can pick
			    // it up.
			    SetColumnValue(Columns.NewCommercialLogID, value);
            }
        }
	      
        [XmlAttribute("CountryID")]
        [Bindable(true)]
        public byte? CountryID 
	    {
		    get
		    {
			    // Typed as byte? to mirror the nullable DbType.Byte column; null here stands for a
			    // database NULL.
			    return GetColumnValue<byte?>(Columns.CountryID);
		    }
            set 
		    {
			    SetColumnValue(Columns.CountryID, value);
            }
        }
	      
        [XmlAttribute("RFDate")]
        [Bindable(true)]
        public DateTime RFDate 
	    {
		    get
		    {
			    // RFDate is non-nullable, so the getter asks for DateTime rather than DateTime?,
			    // matching IsNullable false in the schema.
			    return GetColumnValue<DateTime>(Columns.RFDate);
		    }
            set 
		    {
			    SetColumnValue(Columns.RFDate, value);
            }
        }
	      
        [XmlAttribute("TimeStart")]
        [Bindable(true)]
        public int? TimeStart 
	    {
		    get
		    {
			    // Returns null when the column holds no value, in line with its nullable Int32
			    // definition.
			    return GetColumnValue<int?>(Columns.TimeStart);
		    }
            set 
		    {
			    SetColumnValue(Columns.TimeStart, value);
            }
        }
	      
        [XmlAttribute("TimeEnd")]
        [Bindable(true)]
        public int? TimeEnd 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.TimeEnd);
		    }
            set 
		    {
			    SetColumnValue(Columns.TimeEnd, value);
            }
        }
	      
        [XmlAttribute("MediaCode")]
        [Bindable(true)]
        public int? MediaCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.MediaCode);
		    }
            set 
		    {
			    SetColumnValue(Columns.MediaCode, value);
            }
        }
	      
        [XmlAttribute("MediaType")]
        [Bindable(true)]
        public string MediaType 
	    {
		    get
		    {
			    // A string can already be null, so no nullable wrapper is needed here; the schema
			    // records a MaxLength of 100 for this column.
			    return GetColumnValue<string>(Columns.MediaType);
		    }
            set 
		    {
			    SetColumnValue(Columns.MediaType, value);
            }
        }            
          
        [XmlAttribute("ProductID")]
        [Bindable(true)]
        public int? ProductID 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.ProductID);
		    }
            set 
		    {
			    SetColumnValue(Columns.ProductID, value);
            }
        }
	      
        [XmlAttribute("CategoryID")]
        [Bindable(true)]
        public int? CategoryID 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.CategoryID);
		    }
            set 
		    {
			    SetColumnValue(Columns.CategoryID, value);
            }
        }
	      
        [XmlAttribute("SectorID")]
        [Bindable(true)]
        public int? SectorID 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.SectorID);
		    }
            set 
		    {
			    SetColumnValue(Columns.SectorID, value);
            }
        }
	      
        [XmlAttribute("SubSectorID")]
        [Bindable(true)]
        public int? SubSectorID 
	    {
		    get
		    {
			    // All six identifier properties from ProductID to AdvertiserID follow this same
			    // nullable int pattern.
			    return GetColumnValue<int?>(Columns.SubSectorID);
		    }
            set 
		    {
			    SetColumnValue(Columns.SubSectorID, value);
            }
        }
	      
        [XmlAttribute("BrandID")]
        [Bindable(true)]
        public int? BrandID 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.BrandID);
		    }
            set 
		    {
			    SetColumnValue(Columns.BrandID, value);
            }
        }
	      
        [XmlAttribute("AdvertiserID")]
        [Bindable(true)]
        public int? AdvertiserID 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.AdvertiserID);
		    }
            set 
		    {
			    SetColumnValue(Columns.AdvertiserID, value);
            }
        }
	      
        [XmlAttribute("VideoAudioImage")]
        [Bindable(true)]
        public string VideoAudioImage 
	    {
		    get
		    {
			    // Like MediaType, this is a nullable string; its column records a MaxLength of
			    // 300.
			    return GetColumnValue<string>(Columns.VideoAudioImage);
		    }
            set 
		    {
			    SetColumnValue(Columns.VideoAudioImage, value);
            }
        }
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // Read as a plain DateTime; nothing in this class stamps the value automatically.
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
			    // Holds only what a caller has set; Update does not refresh it on its own.
			    return GetColumnValue<DateTime>(Columns.DateModified);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateModified, value);
            }
        }
	    #endregion
	    
	    
	    #region ActiveRecord methods
	    
	    
	    #endregion
        
        #region Typed Columns
        
        /// <summary>
        /// Returns the first column added in GetTableSchema. Schema builds the table on first use,
        /// so this works even before any instance exists.
        /// </summary>
        public static TableSchema.TableColumn NewCommercialLogIDColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn CountryIDColumn
        {
            // Index 1 is CountryID because it comes from the second Columns.Add call; each
            // accessor below follows the same count in Add order.
            get { return Schema.Columns[1]; }
        }
        
        public static TableSchema.TableColumn RFDateColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        public static TableSchema.TableColumn TimeStartColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        public static TableSchema.TableColumn TimeEndColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        public static TableSchema.TableColumn MediaCodeColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        public static TableSchema.TableColumn MediaTypeColumn
        {
            get { return Schema.Columns[6]; }
        }
        
        public static TableSchema.TableColumn ProductIDColumn
        {
            get { return Schema.Columns[7]; }
        }
        
        public static TableSchema.TableColumn CategoryIDColumn
        {
            get { return Schema.Columns[8]; }
        }
        
        public static TableSchema.TableColumn SectorIDColumn
        {
            get { return Schema.Columns[9]; }
        }
        
        public static TableSchema.TableColumn SubSectorIDColumn
        {
            get { return Schema.Columns[10]; }
        }
        
        public static TableSchema.TableColumn BrandIDColumn
        {
            get { return Schema.Columns[11]; }
        }
        
        public static TableSchema.TableColumn AdvertiserIDColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        public static TableSchema.TableColumn VideoAudioImageColumn
        {
            // Index 13 is VideoAudioImage. Counting Add calls from 0, NewCommercialLogID is 0,
            // MediaType is 6, AdvertiserID is 12 and VideoAudioImage is 13.
            get { return Schema.Columns[13]; }
        }
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[14]; }
        }
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            // Index 15 is the last of the sixteen columns added to the schema.
            get { return Schema.Columns[15]; }
        }
        
        #endregion
        
        #region Columns Struct
        /// <summary>
        /// Holds the column names used by every property getter and setter. Each string must equal
        /// the ColumnName given in GetTableSchema for the lookup by name to find its value.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// Name of the key column; Update sets this column so that Save addresses an existing
            /// row.
            /// </summary>
            public static string NewCommercialLogID = @"NewCommercialLogID";
            
            public static string CountryID = @"CountryID";
            
            public static string RFDate = @"RFDate";
            
            public static string TimeStart = @"TimeStart";
            
            public static string TimeEnd = @"TimeEnd";
            
            public static string MediaCode = @"MediaCode";
            
            public static string MediaType = @"MediaType";
            
            public static string ProductID = @"ProductID";
            
            public static string CategoryID = @"CategoryID";
            
            public static string SectorID = @"SectorID";
            
            public static string SubSectorID = @"SubSectorID";
            
            public static string BrandID = @"BrandID";
            
            public static string AdvertiserID = @"AdvertiserID";
            
            public static string VideoAudioImage = @"VideoAudioImage";
            
            public static string DateAdded = @"DateAdded";
            
            public static string DateModified = @"DateModified";
            
        }
        #endregion
        #region Methods

        /// <summary>
        /// Creates and saves a row in one call. The fifteen arguments cover every column except
        /// NewCommercialLogID, whose value comes from the database because the column is
        /// AutoIncrement. The method returns nothing, so the caller does not receive the new key.
        /// </summary>
        public static void Insert(byte? varCountryID,DateTime varRFDate,int? varTimeStart,int? varTimeEnd,int? varMediaCode,string varMediaType,int? varProductID,int? varCategoryID,int? varSectorID,int? varSubSectorID,int? varBrandID,int? varAdvertiserID,string varVideoAudioImage,DateTime varDateAdded,DateTime varDateModified)
		{
			// The parameterless constructor marks the object new, so the Save below inserts a row
			// rather than updating one.
			NewCommercialLog item = new NewCommercialLog();
			item.CountryID = varCountryID;
			item.RFDate = varRFDate;
			item.TimeStart = varTimeStart;
			item.TimeEnd = varTimeEnd;
			item.MediaCode = varMediaCode;
			item.MediaType = varMediaType;
			item.ProductID = varProductID;
			item.CategoryID = varCategoryID;
			item.SectorID = varSectorID;
			item.SubSectorID = varSubSectorID;
			item.BrandID = varBrandID;
			item.AdvertiserID = varAdvertiserID;
			item.VideoAudioImage = varVideoAudioImage;
			// Both dates come straight from the caller; nothing in this method stamps them.
			item.DateAdded = varDateAdded;
			item.DateModified = varDateModified;

			// Save takes a user name. Inside an ASP.NET request it comes from the request user's
			// identity; otherwise it comes from the thread's current principal, as in a service or
			// test run.
			if(HttpContext.Current!=null)
				item.Save(HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}

		/// <summary>
		/// Writes the given values to the row whose key is varNewCommercialLogID without reading
		/// that row first. Every property is set from an argument, so no value from the stored row
		/// is kept in the object.
		/// </summary>
		public static void Update(long varNewCommercialLogID,byte? varCountryID,DateTime varRFDate,int? varTimeStart,int? varTimeEnd,int? varMediaCode,string varMediaType,int? varProductID,int? varCategoryID,int? varSectorID,int? varSubSectorID,int? varBrandID,int? varAdvertiserID,string varVideoAudioImage,DateTime varDateAdded,DateTime varDateModified)
		{
			// A fresh object is used instead of loading the row; the key assigned next identifies
			// the row that Save targets.
			NewCommercialLog item = new NewCommercialLog();
			item.NewCommercialLogID = varNewCommercialLogID;
			item.CountryID = varCountryID;
			item.RFDate = varRFDate;
			item.TimeStart = varTimeStart;
			item.TimeEnd = varTimeEnd;
			item.MediaCode = varMediaCode;
			item.MediaType = varMediaType;
			item.ProductID = varProductID;
			item.CategoryID = varCategoryID;
			item.SectorID = varSectorID;
			item.SubSectorID = varSubSectorID;
			item.BrandID = varBrandID;
			item.AdvertiserID = varAdvertiserID;
			item.VideoAudioImage = varVideoAudioImage;
			item.DateAdded = varDateAdded;
			item.DateModified = varDateModified;
			// The parameterless constructor marked the object new. Clearing IsNew makes Save
			// update the row with the key above instead of inserting a second row.
			item.IsNew = false;

			// Same user-name choice as in Insert: the request identity when an HTTP request is
			// current, otherwise the thread principal's.
			if(HttpContext.Current!=null)
				item.Save(HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
	
        #endregion
    }
}
