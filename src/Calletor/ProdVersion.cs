/*
 * Maps one row of the dbo.ProdVersion table onto a SubSonic ActiveRecord object with 26 typed
 * properties. The table description is built once, stored in BaseSchema and registered with the
 * Calletor data provider. Every constructor, the typed column accessors and CreateQuery reach that
 * description through Schema, which builds it on first use. Properties read and write values
 * through the base class, using the database column names held in the Columns struct. The static
 * Insert and Update helpers fill a fresh instance from their arguments and save it under the
 * current web or thread user name, and Brand and Product look up related records by the stored
 * foreign keys.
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
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor {
	/// <summary>
	/// ActiveRecord class which wraps the ProdVersion table.
	/// </summary>
	[Serializable]
	public class ProdVersion : ActiveRecord<ProdVersion>, IActiveRecord {
		#region .ctors and Default Settings
		
		/// <summary>
		/// Prepares a blank record for insertion. The schema is set up first, in-code defaults are
		/// applied next, and the record is marked new last, so a later Save inserts a row instead
		/// of updating one.
		/// </summary>
		public ProdVersion()
		{
		  // Runs before anything else so the column list exists before SetDefaults or any property
		  // accessor touches a column.
		  SetSQLProps();
		  InitSetDefaults();
		  // Sets IsNew, which Update later clears by hand when it reuses this constructor to build
		  // an object for an existing row.
		  MarkNew();
		}
		
        /// <summary>
        /// Thin wrapper around the base SetDefaults. It lets the parameterless, key and
        /// column/value constructors share one call.
        /// </summary>
        private void InitSetDefaults() { SetDefaults(); }

		/// <summary>
		/// With useDatabaseDefaults true, ForceDefaults is applied. With false, no defaults of any
		/// kind are applied, unlike the parameterless constructor, which always calls SetDefaults.
		/// In both cases the record ends up marked new.
		/// </summary>
		public ProdVersion(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Loads the row whose primary key, ProdVersionID, equals keyID. Defaults are set before
		/// the load, so any column the load assigns replaces them. There is no MarkNew call here,
		/// because the object represents an existing row.
		/// </summary>
		public ProdVersion(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			// keyID is typed object, so callers can pass the int key boxed or in another form the
			// base loader accepts.
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads by matching one arbitrary column instead of the key. columnName is a database
		/// column name, as held in Columns, for example DateAdded_TV rather than the property
		/// spelling DateAddedTv.
		/// </summary>
		public ProdVersion(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Static and protected so that both the static Schema getter and every constructor can
		/// ensure the schema exists without needing an instance.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
        
        #region Schema and Query Accessor	
	    /// <summary>
	    /// Returns a new query bound to this table. Reading Schema here builds the schema if no
	    /// constructor or accessor has done so yet.
	    /// </summary>
	    public static Query CreateQuery() { return new Query(Schema); }
		
        public static TableSchema.Table Schema
        {
            get
            {
                // Lazy initialisation. The first reader that finds BaseSchema unset triggers
                // GetTableSchema, which assigns BaseSchema before returning.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
        
        /// <summary>
        /// Describes all 26 columns in a fixed order, then publishes the result. The
        /// IsSchemaInitialized check keeps repeated calls from the constructors and from Schema
        /// from building and registering the table again.
        /// </summary>
        private static void GetTableSchema() 
        {
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("ProdVersion", TableType.Table, DataService.GetInstance("Calletor"));
                // Starts with an empty collection. The order of the Add calls below fixes each
                // column's index, which the typed column accessors depend on.
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarProdVersionID = new TableSchema.TableColumn(schema);
                // Column 0 is the identity key. AutoIncrement true means the database supplies the
                // value, which is why Insert never assigns ProdVersionID while Update must.
                colvarProdVersionID.ColumnName = "ProdVersionID";
                colvarProdVersionID.DataType = DbType.Int32;
                colvarProdVersionID.MaxLength = 0;
                colvarProdVersionID.AutoIncrement = true;
                colvarProdVersionID.IsNullable = false;
                colvarProdVersionID.IsPrimaryKey = true;
                colvarProdVersionID.IsForeignKey = false;
                colvarProdVersionID.IsReadOnly = false;
                // An empty DefaultSetting means no database default is recorded for this column.
                // Compare the ((0)) and (getdate()) expressions on later columns.
                colvarProdVersionID.DefaultSetting = @"";
                
                    // Columns that are not foreign keys carry an empty foreign table name. Only
                    // BrandID and ProductID name a table.
                    colvarProdVersionID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProdVersionID);
                
                TableSchema.TableColumn colvarProdVersionCode = new TableSchema.TableColumn(schema);
                // Column 1 is a required integer with no database default. The int property and
                // Insert's int parameter always supply a value, 0 if the caller gives nothing more
                // specific.
                colvarProdVersionCode.ColumnName = "ProdVersionCode";
                colvarProdVersionCode.DataType = DbType.Int32;
                colvarProdVersionCode.MaxLength = 0;
                colvarProdVersionCode.AutoIncrement = false;
                colvarProdVersionCode.IsNullable = false;
                colvarProdVersionCode.IsPrimaryKey = false;
                colvarProdVersionCode.IsForeignKey = false;
                colvarProdVersionCode.IsReadOnly = false;
                colvarProdVersionCode.DefaultSetting = @"";
                
                    colvarProdVersionCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProdVersionCode);
                
                TableSchema.TableColumn colvarProdVersionName = new TableSchema.TableColumn(schema);
                // Column 2 is optional ANSI text of up to 255 characters. MaxLength matters only
                // for the string columns, and 0 is used for the fixed-size numeric, boolean and
                // date types.
                colvarProdVersionName.ColumnName = "ProdVersionName";
                colvarProdVersionName.DataType = DbType.AnsiString;
                colvarProdVersionName.MaxLength = 255;
                colvarProdVersionName.AutoIncrement = false;
                colvarProdVersionName.IsNullable = true;
                colvarProdVersionName.IsPrimaryKey = false;
                colvarProdVersionName.IsForeignKey = false;
                colvarProdVersionName.IsReadOnly = false;
                colvarProdVersionName.DefaultSetting = @"";
                
                    colvarProdVersionName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProdVersionName);
                
                TableSchema.TableColumn colvarBrandID = new TableSchema.TableColumn(schema);
                // Column 3 is a nullable foreign key into Brand. Because the column is nullable,
                // the property and the Insert and Update parameters use int?.
                colvarBrandID.ColumnName = "BrandID";
                colvarBrandID.DataType = DbType.Int32;
                colvarBrandID.MaxLength = 0;
                colvarBrandID.AutoIncrement = false;
                colvarBrandID.IsNullable = true;
                colvarBrandID.IsPrimaryKey = false;
                colvarBrandID.IsForeignKey = true;
                colvarBrandID.IsReadOnly = false;
                colvarBrandID.DefaultSetting = @"";
                
                    colvarBrandID.ForeignKeyTableName = "Brand";
                schema.Columns.Add(colvarBrandID);
                
                TableSchema.TableColumn colvarProductID = new TableSchema.TableColumn(schema);
                // Column 4 links to Product in the same way and backs the Product navigation
                // property further down.
                colvarProductID.ColumnName = "ProductID";
                colvarProductID.DataType = DbType.Int32;
                colvarProductID.MaxLength = 0;
                colvarProductID.AutoIncrement = false;
                colvarProductID.IsNullable = true;
                colvarProductID.IsPrimaryKey = false;
                colvarProductID.IsForeignKey = true;
                colvarProductID.IsReadOnly = false;
                colvarProductID.DefaultSetting = @"";
                
                    colvarProductID.ForeignKeyTableName = "Product";
                schema.Columns.Add(colvarProductID);
                
                TableSchema.TableColumn colvarFullVideo = new TableSchema.TableColumn(schema);
                // Column 5 is a non-null bit whose database default expression is ((0)), that is
                // false when the database fills it in.
                colvarFullVideo.ColumnName = "FullVideo";
                colvarFullVideo.DataType = DbType.Boolean;
                colvarFullVideo.MaxLength = 0;
                colvarFullVideo.AutoIncrement = false;
                colvarFullVideo.IsNullable = false;
                colvarFullVideo.IsPrimaryKey = false;
                colvarFullVideo.IsForeignKey = false;
                colvarFullVideo.IsReadOnly = false;
                colvarFullVideo.DefaultSetting = @"((0))";
                
                    colvarFullVideo.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFullVideo);
                
                TableSchema.TableColumn colvarShortVideo = new TableSchema.TableColumn(schema);
                // Column 6 mirrors column 5: a non-null flag with the same ((0)) default.
                colvarShortVideo.ColumnName = "ShortVideo";
                colvarShortVideo.DataType = DbType.Boolean;
                colvarShortVideo.MaxLength = 0;
                colvarShortVideo.AutoIncrement = false;
                colvarShortVideo.IsNullable = false;
                colvarShortVideo.IsPrimaryKey = false;
                colvarShortVideo.IsForeignKey = false;
                colvarShortVideo.IsReadOnly = false;
                colvarShortVideo.DefaultSetting = @"((0))";
                
                    colvarShortVideo.ForeignKeyTableName = "";
                schema.Columns.Add(colvarShortVideo);
                
                TableSchema.TableColumn colvarFullVideoFile = new TableSchema.TableColumn(schema);
                // Columns 7 and 8 are nullable ANSI strings limited to 100 characters, twice the
                // limit of the other file-name columns.
                colvarFullVideoFile.ColumnName = "FullVideoFile";
                colvarFullVideoFile.DataType = DbType.AnsiString;
                colvarFullVideoFile.MaxLength = 100;
                colvarFullVideoFile.AutoIncrement = false;
                colvarFullVideoFile.IsNullable = true;
                colvarFullVideoFile.IsPrimaryKey = false;
                colvarFullVideoFile.IsForeignKey = false;
                colvarFullVideoFile.IsReadOnly = false;
                colvarFullVideoFile.DefaultSetting = @"";
                
                    colvarFullVideoFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarFullVideoFile);
                
                TableSchema.TableColumn colvarShortVideoFile = new TableSchema.TableColumn(schema);
                colvarShortVideoFile.ColumnName = "ShortVideoFile";
                colvarShortVideoFile.DataType = DbType.AnsiString;
                colvarShortVideoFile.MaxLength = 100;
                colvarShortVideoFile.AutoIncrement = false;
                colvarShortVideoFile.IsNullable = true;
                colvarShortVideoFile.IsPrimaryKey = false;
                colvarShortVideoFile.IsForeignKey = false;
                colvarShortVideoFile.IsReadOnly = false;
                colvarShortVideoFile.DefaultSetting = @"";
                
                    colvarShortVideoFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarShortVideoFile);
                
                TableSchema.TableColumn colvarPressFile = new TableSchema.TableColumn(schema);
                // Columns 9 through 12 (PressFile, OutDoorFile, RadioFile, CableFile) share a
                // 50-character limit and all allow null.
                colvarPressFile.ColumnName = "PressFile";
                colvarPressFile.DataType = DbType.AnsiString;
                colvarPressFile.MaxLength = 50;
                colvarPressFile.AutoIncrement = false;
                colvarPressFile.IsNullable = true;
                colvarPressFile.IsPrimaryKey = false;
                colvarPressFile.IsForeignKey = false;
                colvarPressFile.IsReadOnly = false;
                colvarPressFile.DefaultSetting = @"";
                
                    colvarPressFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPressFile);
                
                TableSchema.TableColumn colvarOutDoorFile = new TableSchema.TableColumn(schema);
                colvarOutDoorFile.ColumnName = "OutDoorFile";
                colvarOutDoorFile.DataType = DbType.AnsiString;
                colvarOutDoorFile.MaxLength = 50;
                colvarOutDoorFile.AutoIncrement = false;
                colvarOutDoorFile.IsNullable = true;
                colvarOutDoorFile.IsPrimaryKey = false;
                colvarOutDoorFile.IsForeignKey = false;
                colvarOutDoorFile.IsReadOnly = false;
                colvarOutDoorFile.DefaultSetting = @"";
                
                    colvarOutDoorFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarOutDoorFile);
                
                TableSchema.TableColumn colvarRadioFile = new TableSchema.TableColumn(schema);
                colvarRadioFile.ColumnName = "RadioFile";
                colvarRadioFile.DataType = DbType.AnsiString;
                colvarRadioFile.MaxLength = 50;
                colvarRadioFile.AutoIncrement = false;
                colvarRadioFile.IsNullable = true;
                colvarRadioFile.IsPrimaryKey = false;
                colvarRadioFile.IsForeignKey = false;
                colvarRadioFile.IsReadOnly = false;
                colvarRadioFile.DefaultSetting = @"";
                
                    colvarRadioFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarRadioFile);
                
                TableSchema.TableColumn colvarCableFile = new TableSchema.TableColumn(schema);
                colvarCableFile.ColumnName = "CableFile";
                colvarCableFile.DataType = DbType.AnsiString;
                colvarCableFile.MaxLength = 50;
                colvarCableFile.AutoIncrement = false;
                colvarCableFile.IsNullable = true;
                colvarCableFile.IsPrimaryKey = false;
                colvarCableFile.IsForeignKey = false;
                colvarCableFile.IsReadOnly = false;
                colvarCableFile.DefaultSetting = @"";
                
                    colvarCableFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCableFile);
                
                TableSchema.TableColumn colvarPricePerSecond = new TableSchema.TableColumn(schema);
                // Column 13 is a non-null double with default ((0)). DbType.Double matches the
                // double property type, so no conversion widens or narrows the value.
                colvarPricePerSecond.ColumnName = "PricePerSecond";
                colvarPricePerSecond.DataType = DbType.Double;
                colvarPricePerSecond.MaxLength = 0;
                colvarPricePerSecond.AutoIncrement = false;
                colvarPricePerSecond.IsNullable = false;
                colvarPricePerSecond.IsPrimaryKey = false;
                colvarPricePerSecond.IsForeignKey = false;
                colvarPricePerSecond.IsReadOnly = false;
                colvarPricePerSecond.DefaultSetting = @"((0))";
                
                    colvarPricePerSecond.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPricePerSecond);
                
                TableSchema.TableColumn colvarDuration = new TableSchema.TableColumn(schema);
                // Column 14 is a non-null integer with default ((0)), read and written through an
                // int property.
                colvarDuration.ColumnName = "Duration";
                colvarDuration.DataType = DbType.Int32;
                colvarDuration.MaxLength = 0;
                colvarDuration.AutoIncrement = false;
                colvarDuration.IsNullable = false;
                colvarDuration.IsPrimaryKey = false;
                colvarDuration.IsForeignKey = false;
                colvarDuration.IsReadOnly = false;
                colvarDuration.DefaultSetting = @"((0))";
                
                    colvarDuration.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDuration);
                
                TableSchema.TableColumn colvarMediaType = new TableSchema.TableColumn(schema);
                // Column 15 is the narrowest string column; its declared size allows at most 5
                // characters.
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
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                // Columns 16 and 17 are non-null timestamps with the server expression (getdate())
                // as database default. Their properties are plain DateTime, and Insert and Update
                // take them as required arguments and write whatever the caller passes.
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
                
                TableSchema.TableColumn colvarDateAddedTv = new TableSchema.TableColumn(schema);
                // Columns 18 to 24 are optional DateTime values whose database names carry an
                // underscore and a two-letter suffix, such as DateAdded_TV. The C# members drop
                // the underscore, and the Columns struct maps between the two spellings.
                colvarDateAddedTv.ColumnName = "DateAdded_TV";
                colvarDateAddedTv.DataType = DbType.DateTime;
                colvarDateAddedTv.MaxLength = 0;
                colvarDateAddedTv.AutoIncrement = false;
                colvarDateAddedTv.IsNullable = true;
                colvarDateAddedTv.IsPrimaryKey = false;
                colvarDateAddedTv.IsForeignKey = false;
                colvarDateAddedTv.IsReadOnly = false;
                colvarDateAddedTv.DefaultSetting = @"";
                
                    colvarDateAddedTv.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedTv);
                
                TableSchema.TableColumn colvarDateAddedRd = new TableSchema.TableColumn(schema);
                colvarDateAddedRd.ColumnName = "DateAdded_RD";
                colvarDateAddedRd.DataType = DbType.DateTime;
                colvarDateAddedRd.MaxLength = 0;
                colvarDateAddedRd.AutoIncrement = false;
                colvarDateAddedRd.IsNullable = true;
                colvarDateAddedRd.IsPrimaryKey = false;
                colvarDateAddedRd.IsForeignKey = false;
                colvarDateAddedRd.IsReadOnly = false;
                colvarDateAddedRd.DefaultSetting = @"";
                
                    colvarDateAddedRd.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedRd);
                
                TableSchema.TableColumn colvarDateAddedCb = new TableSchema.TableColumn(schema);
                colvarDateAddedCb.ColumnName = "DateAdded_CB";
                colvarDateAddedCb.DataType = DbType.DateTime;
                colvarDateAddedCb.MaxLength = 0;
                colvarDateAddedCb.AutoIncrement = false;
                colvarDateAddedCb.IsNullable = true;
                colvarDateAddedCb.IsPrimaryKey = false;
                colvarDateAddedCb.IsForeignKey = false;
                colvarDateAddedCb.IsReadOnly = false;
                colvarDateAddedCb.DefaultSetting = @"";
                
                    colvarDateAddedCb.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedCb);
                
                TableSchema.TableColumn colvarDateAddedPr = new TableSchema.TableColumn(schema);
                colvarDateAddedPr.ColumnName = "DateAdded_PR";
                colvarDateAddedPr.DataType = DbType.DateTime;
                colvarDateAddedPr.MaxLength = 0;
                colvarDateAddedPr.AutoIncrement = false;
                colvarDateAddedPr.IsNullable = true;
                colvarDateAddedPr.IsPrimaryKey = false;
                colvarDateAddedPr.IsForeignKey = false;
                colvarDateAddedPr.IsReadOnly = false;
                colvarDateAddedPr.DefaultSetting = @"";
                
                    colvarDateAddedPr.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedPr);
                
                TableSchema.TableColumn colvarDateAddedOd = new TableSchema.TableColumn(schema);
                colvarDateAddedOd.ColumnName = "DateAdded_OD";
                colvarDateAddedOd.DataType = DbType.DateTime;
                colvarDateAddedOd.MaxLength = 0;
                colvarDateAddedOd.AutoIncrement = false;
                colvarDateAddedOd.IsNullable = true;
                colvarDateAddedOd.IsPrimaryKey = false;
                colvarDateAddedOd.IsForeignKey = false;
                colvarDateAddedOd.IsReadOnly = false;
                colvarDateAddedOd.DefaultSetting = @"";
                
                    colvarDateAddedOd.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedOd);
                
                TableSchema.TableColumn colvarDateAddedNs = new TableSchema.TableColumn(schema);
                colvarDateAddedNs.ColumnName = "DateAdded_NS";
                colvarDateAddedNs.DataType = DbType.DateTime;
                colvarDateAddedNs.MaxLength = 0;
                colvarDateAddedNs.AutoIncrement = false;
                colvarDateAddedNs.IsNullable = true;
                colvarDateAddedNs.IsPrimaryKey = false;
                colvarDateAddedNs.IsForeignKey = false;
                colvarDateAddedNs.IsReadOnly = false;
                colvarDateAddedNs.DefaultSetting = @"";
                
                    colvarDateAddedNs.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedNs);
                
                TableSchema.TableColumn colvarDateAddedIn = new TableSchema.TableColumn(schema);
                colvarDateAddedIn.ColumnName = "DateAdded_IN";
                colvarDateAddedIn.DataType = DbType.DateTime;
                colvarDateAddedIn.MaxLength = 0;
                colvarDateAddedIn.AutoIncrement = false;
                colvarDateAddedIn.IsNullable = true;
                colvarDateAddedIn.IsPrimaryKey = false;
                colvarDateAddedIn.IsForeignKey = false;
                colvarDateAddedIn.IsReadOnly = false;
                colvarDateAddedIn.DefaultSetting = @"";
                
                    colvarDateAddedIn.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAddedIn);
                
                TableSchema.TableColumn colvarInternetFile = new TableSchema.TableColumn(schema);
                // Column 25 is the last one added, so its index is 25 even though it is a
                // file-name column like 9 to 12. Appending any new column after it keeps every
                // existing index valid.
                colvarInternetFile.ColumnName = "InternetFile";
                colvarInternetFile.DataType = DbType.AnsiString;
                colvarInternetFile.MaxLength = 50;
                colvarInternetFile.AutoIncrement = false;
                colvarInternetFile.IsNullable = true;
                colvarInternetFile.IsPrimaryKey = false;
                colvarInternetFile.IsForeignKey = false;
                colvarInternetFile.IsReadOnly = false;
                colvarInternetFile.DefaultSetting = @"";
                
                    colvarInternetFile.ForeignKeyTableName = "";
                schema.Columns.Add(colvarInternetFile);
                
                // Assigned before registration so that the Schema getter returns this table from
                // now on.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("ProdVersion",schema);
            }
        }
        #endregion
        
        #region Props
        
          
        /// <summary>
        /// Every property below follows this pattern. The getter asks the base class for the stored
        /// value converted to the property's type, and the setter hands the new value to
        /// SetColumnValue under the database column name taken from Columns, where it is kept for
        /// the next Save.
        /// </summary>
        [XmlAttribute("ProdVersionID")]
        [Bindable(true)]
        public int ProdVersionID 
	    {
		    get
		    {
			    return GetColumnValue<int>(Columns.ProdVersionID);
		    }
            set 
		    {
			    // Set by Update and filled by loading. Insert never writes it because the database
			    // generates the key.
			    SetColumnValue(Columns.ProdVersionID, value);
            }
        }
        
          
        [XmlAttribute("ProdVersionCode")]
        [Bindable(true)]
        public int ProdVersionCode 
	    {
		    get
		    {
			    // Non-nullable int, matching the column's IsNullable false.
			    return GetColumnValue<int>(Columns.ProdVersionCode);
		    }
            set 
		    {
			    SetColumnValue(Columns.ProdVersionCode, value);
            }
        }
        
          
        [XmlAttribute("ProdVersionName")]
        [Bindable(true)]
        public string ProdVersionName 
	    {
		    get
		    {
			    // Null is a legal value here because the column allows null, and reference-typed
			    // strings carry null directly.
			    return GetColumnValue<string>(Columns.ProdVersionName);
		    }
            set 
		    {
			    SetColumnValue(Columns.ProdVersionName, value);
            }
        }
        
          
        /// <summary>
        /// Nullable to match the column. Null means the row has no Brand link, and the Brand
        /// navigation property then passes null to FetchByID.
        /// </summary>
        [XmlAttribute("BrandID")]
        [Bindable(true)]
        public int? BrandID 
	    {
		    get
		    {
			    // Reads through int?, so a database null comes back as a null value rather than 0.
			    return GetColumnValue<int?>(Columns.BrandID);
		    }
            set 
		    {
			    SetColumnValue(Columns.BrandID, value);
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
        
          
        [XmlAttribute("FullVideo")]
        [Bindable(true)]
        public bool FullVideo 
	    {
		    get
		    {
			    // Non-nullable bool, in line with the column's non-null bit and its ((0)) default.
			    return GetColumnValue<bool>(Columns.FullVideo);
		    }
            set 
		    {
			    SetColumnValue(Columns.FullVideo, value);
            }
        }
        
          
        [XmlAttribute("ShortVideo")]
        [Bindable(true)]
        public bool ShortVideo 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.ShortVideo);
		    }
            set 
		    {
			    SetColumnValue(Columns.ShortVideo, value);
            }
        }
        
          
        [XmlAttribute("FullVideoFile")]
        [Bindable(true)]
        public string FullVideoFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.FullVideoFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.FullVideoFile, value);
            }
        }
        
          
        [XmlAttribute("ShortVideoFile")]
        [Bindable(true)]
        public string ShortVideoFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.ShortVideoFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.ShortVideoFile, value);
            }
        }
        
          
        [XmlAttribute("PressFile")]
        [Bindable(true)]
        public string PressFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.PressFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.PressFile, value);
            }
        }
        
          
        [XmlAttribute("OutDoorFile")]
        [Bindable(true)]
        public string OutDoorFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.OutDoorFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.OutDoorFile, value);
            }
        }
        
          
        [XmlAttribute("RadioFile")]
        [Bindable(true)]
        public string RadioFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.RadioFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.RadioFile, value);
            }
        }
        
          
        [XmlAttribute("CableFile")]
        [Bindable(true)]
        public string CableFile 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.CableFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.CableFile, value);
            }
        }
        
          
        [XmlAttribute("PricePerSecond")]
        [Bindable(true)]
        public double PricePerSecond 
	    {
		    get
		    {
			    // Returned as double; the column type and the property type are the same, so no
			    // rounding happens in this accessor.
			    return GetColumnValue<double>(Columns.PricePerSecond);
		    }
            set 
		    {
			    SetColumnValue(Columns.PricePerSecond, value);
            }
        }
        
          
        [XmlAttribute("Duration")]
        [Bindable(true)]
        public int Duration 
	    {
		    get
		    {
			    // Duration is an int, so fractional values cannot be stored through this property.
			    return GetColumnValue<int>(Columns.Duration);
		    }
            set 
		    {
			    SetColumnValue(Columns.Duration, value);
            }
        }
        
          
        [XmlAttribute("MediaType")]
        [Bindable(true)]
        public string MediaType 
	    {
		    get
		    {
			    // Values assigned here are bounded by the 5-character column size declared in the
			    // schema.
			    return GetColumnValue<string>(Columns.MediaType);
		    }
            set 
		    {
			    SetColumnValue(Columns.MediaType, value);
            }
        }
        
          
        /// <summary>
        /// The XmlAttribute names use the C# property names throughout, so serialized output and
        /// SQL can spell the same value differently.
        /// </summary>
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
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
        
          
        /// <summary>
        /// The XML attribute is DateAddedTv while the database column is DateAdded_TV; the two
        /// differ only by the underscore and letter case.
        /// </summary>
        [XmlAttribute("DateAddedTv")]
        [Bindable(true)]
        public DateTime? DateAddedTv 
	    {
		    get
		    {
			    // Columns.DateAddedTv holds the text DateAdded_TV, so this getter reads the
			    // underscored database column.
			    return GetColumnValue<DateTime?>(Columns.DateAddedTv);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedTv, value);
            }
        }
        
          
        [XmlAttribute("DateAddedRd")]
        [Bindable(true)]
        public DateTime? DateAddedRd 
	    {
		    get
		    {
			    // Same pattern as DateAddedTv. Columns.DateAddedRd resolves to DateAdded_RD, and
			    // DateTime? lets a missing date stay null.
			    return GetColumnValue<DateTime?>(Columns.DateAddedRd);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedRd, value);
            }
        }
        
          
        [XmlAttribute("DateAddedCb")]
        [Bindable(true)]
        public DateTime? DateAddedCb 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAddedCb);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedCb, value);
            }
        }
        
          
        [XmlAttribute("DateAddedPr")]
        [Bindable(true)]
        public DateTime? DateAddedPr 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAddedPr);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedPr, value);
            }
        }
        
          
        [XmlAttribute("DateAddedOd")]
        [Bindable(true)]
        public DateTime? DateAddedOd 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAddedOd);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedOd, value);
            }
        }
        
          
        [XmlAttribute("DateAddedNs")]
        [Bindable(true)]
        public DateTime? DateAddedNs 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAddedNs);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedNs, value);
            }
        }
        
          
        [XmlAttribute("DateAddedIn")]
        [Bindable(true)]
        public DateTime? DateAddedIn 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAddedIn);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAddedIn, value);
            }
        }
        
          
        [XmlAttribute("InternetFile")]
        [Bindable(true)]
        public string InternetFile 
	    {
		    get
		    {
			    // InternetFile has no underscore renaming, so its property, XML attribute and
			    // column names all match.
			    return GetColumnValue<string>(Columns.InternetFile);
		    }
            set 
		    {
			    SetColumnValue(Columns.InternetFile, value);
            }
        }
        #endregion
		
	    #region ForeignKey Properties
	
		/// <summary>
		/// Returns a Brand ActiveRecord object related to this ProdVersion
		/// 
		/// </summary>
		public Calletor.Brand Brand
		{
		    // Looks the Brand up afresh on every read by passing the current BrandID, which may be
		    // null. Nothing is cached in this class, so changing BrandID changes what the next
		    // read returns.
		    get { return Calletor.Brand.FetchByID(this.BrandID); }
		    // Copies only the related record's BrandID into this row's BrandID column; the Brand
		    // object itself is not kept. A null value throws NullReferenceException when its
		    // BrandID is read.
		    set { SetColumnValue("BrandID", value.BrandID); }
		}
		
		
		/// <summary>
		/// Returns a Product ActiveRecord object related to this ProdVersion
		/// 
		/// </summary>
		public Calletor.Product Product
		{
		    // Fetches by ProductID on every read, exactly like Brand, with no caching.
		    get { return Calletor.Product.FetchByID(this.ProductID); }
		    // Stores only value.ProductID. As with Brand, the object must not be null, and nothing
		    // is written to the database until Save.
		    set { SetColumnValue("ProductID", value.ProductID); }
		}
		
		#endregion
		
		
		
        //no foreign key tables defined (0)
        
        

        #region Create Methods
		
		public static void Insert(int varProdVersionCode,string varProdVersionName,int? varBrandID,int? varProductID,bool varFullVideo,bool varShortVideo,string varFullVideoFile,string varShortVideoFile,string varPressFile,string varOutDoorFile,string varRadioFile,string varCableFile,double varPricePerSecond,int varDuration,string varMediaType,DateTime varDateAdded,DateTime varDateModified,DateTime? varDateAddedTv,DateTime? varDateAddedRd,DateTime? varDateAddedCb,DateTime? varDateAddedPr,DateTime? varDateAddedOd,DateTime? varDateAddedNs,DateTime? varDateAddedIn,string varInternetFile)
		{
			// There is no ProdVersionID parameter because the column is an identity. The
			// parameterless constructor marks the item new and applies SetDefaults, and every
			// other column is then overwritten from the arguments.
			ProdVersion item = new ProdVersion();
			
            item.ProdVersionCode = varProdVersionCode;
			
            item.ProdVersionName = varProdVersionName;
			
            // Nullable arguments pass through unchanged, so passing null leaves the row without a
            // Brand link.
            item.BrandID = varBrandID;
			
            item.ProductID = varProductID;
			
            item.FullVideo = varFullVideo;
			
            item.ShortVideo = varShortVideo;
			
            item.FullVideoFile = varFullVideoFile;
			
            item.ShortVideoFile = varShortVideoFile;
			
            item.PressFile = varPressFile;
			
            item.OutDoorFile = varOutDoorFile;
			
            item.RadioFile = varRadioFile;
			
            item.CableFile = varCableFile;
			
            item.PricePerSecond = varPricePerSecond;
			
            item.Duration = varDuration;
			
            item.MediaType = varMediaType;
			
            // Both timestamps come from the caller's arguments rather than the database
            // (getdate()) default.
            item.DateAdded = varDateAdded;
			
            item.DateModified = varDateModified;
			
            item.DateAddedTv = varDateAddedTv;
			
            item.DateAddedRd = varDateAddedRd;
			
            item.DateAddedCb = varDateAddedCb;
			
            item.DateAddedPr = varDateAddedPr;
			
            item.DateAddedOd = varDateAddedOd;
			
            item.DateAddedNs = varDateAddedNs;
			
            item.DateAddedIn = varDateAddedIn;
			
            item.InternetFile = varInternetFile;
			
	        // The user name passed to Save comes from the web request when one exists. Outside a
	        // request, for example on a background thread, it comes from the thread's current
	        // principal.
	        if (HttpContext.Current != null)
		        item.Save(HttpContext.Current.User.Identity.Name);
	        else
		        item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
        #endregion
        
        #region Update Methods
		
		/// <summary>
		/// Overwrites every column of the row identified by varProdVersionID without reading the
		/// row first. All 25 other values are written, so callers must pass the current value of
		/// any column they do not mean to change, and passing null for a nullable column clears it.
		/// </summary>
		public static void Update(int varProdVersionID,int varProdVersionCode,string varProdVersionName,int? varBrandID,int? varProductID,bool varFullVideo,bool varShortVideo,string varFullVideoFile,string varShortVideoFile,string varPressFile,string varOutDoorFile,string varRadioFile,string varCableFile,double varPricePerSecond,int varDuration,string varMediaType,DateTime varDateAdded,DateTime varDateModified,DateTime? varDateAddedTv,DateTime? varDateAddedRd,DateTime? varDateAddedCb,DateTime? varDateAddedPr,DateTime? varDateAddedOd,DateTime? varDateAddedNs,DateTime? varDateAddedIn,string varInternetFile)
		{
			// The fresh object starts with in-code defaults and the new flag set. Every value is
			// replaced below, and the flag is cleared before saving.
			ProdVersion item = new ProdVersion();
			
				// The key selects which existing row Save updates.
				item.ProdVersionID = varProdVersionID;
			
				item.ProdVersionCode = varProdVersionCode;
			
				item.ProdVersionName = varProdVersionName;
			
				item.BrandID = varBrandID;
			
				item.ProductID = varProductID;
			
				item.FullVideo = varFullVideo;
			
				item.ShortVideo = varShortVideo;
			
				item.FullVideoFile = varFullVideoFile;
			
				item.ShortVideoFile = varShortVideoFile;
			
				item.PressFile = varPressFile;
			
				item.OutDoorFile = varOutDoorFile;
			
				item.RadioFile = varRadioFile;
			
				item.CableFile = varCableFile;
			
				item.PricePerSecond = varPricePerSecond;
			
				item.Duration = varDuration;
			
				item.MediaType = varMediaType;
			
				item.DateAdded = varDateAdded;
			
				item.DateModified = varDateModified;
			
				item.DateAddedTv = varDateAddedTv;
			
				item.DateAddedRd = varDateAddedRd;
			
				item.DateAddedCb = varDateAddedCb;
			
				item.DateAddedPr = varDateAddedPr;
			
				item.DateAddedOd = varDateAddedOd;
			
				item.DateAddedNs = varDateAddedNs;
			
				item.DateAddedIn = varDateAddedIn;
			
				item.InternetFile = varInternetFile;
			
	        // Without this line Save would still see the object as new, since the constructor
	        // called MarkNew, and would try an insert instead of an update.
	        item.IsNew = false;
	        // Same user-name choice as Insert: the request user when a web context exists,
	        // otherwise the thread principal.
	        if (HttpContext.Current != null)
		        item.Save(HttpContext.Current.User.Identity.Name);
	        else
		        item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        #endregion
    
        #region Typed Columns
        
        
        /// <summary>
        /// Each typed accessor returns the schema column at a fixed position matching the order of
        /// the Add calls in GetTableSchema, from 0 for ProdVersionID up to 25 for InternetFile.
        /// Reordering or inserting an Add call shifts every later index, so these getters would
        /// need renumbering with it.
        /// </summary>
        public static TableSchema.TableColumn ProdVersionIDColumn
        {
            // Reading Schema builds the schema if needed, so these static accessors work before
            // any ProdVersion instance exists.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn ProdVersionCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn ProdVersionNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn BrandIDColumn
        {
            // Index 3 is the fourth Add call (BrandID); for example ProdVersionName, the third
            // Add, sits at index 2.
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn ProductIDColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        public static TableSchema.TableColumn FullVideoColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        
        
        public static TableSchema.TableColumn ShortVideoColumn
        {
            get { return Schema.Columns[6]; }
        }
        
        
        
        public static TableSchema.TableColumn FullVideoFileColumn
        {
            get { return Schema.Columns[7]; }
        }
        
        
        
        public static TableSchema.TableColumn ShortVideoFileColumn
        {
            get { return Schema.Columns[8]; }
        }
        
        
        
        public static TableSchema.TableColumn PressFileColumn
        {
            get { return Schema.Columns[9]; }
        }
        
        
        
        public static TableSchema.TableColumn OutDoorFileColumn
        {
            get { return Schema.Columns[10]; }
        }
        
        
        
        public static TableSchema.TableColumn RadioFileColumn
        {
            get { return Schema.Columns[11]; }
        }
        
        
        
        public static TableSchema.TableColumn CableFileColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        
        
        public static TableSchema.TableColumn PricePerSecondColumn
        {
            // Index 13 is PricePerSecond, the fourteenth column added, right after the four
            // 50-character file columns at 9 to 12.
            get { return Schema.Columns[13]; }
        }
        
        
        
        public static TableSchema.TableColumn DurationColumn
        {
            get { return Schema.Columns[14]; }
        }
        
        
        
        public static TableSchema.TableColumn MediaTypeColumn
        {
            get { return Schema.Columns[15]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            // Index 16 is DateAdded and index 17 is DateModified, the two non-null getdate()
            // timestamps.
            get { return Schema.Columns[16]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[17]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedTvColumn
        {
            // Index 18 holds the column named DateAdded_TV, and the accessor uses the C# spelling.
            get { return Schema.Columns[18]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedRdColumn
        {
            get { return Schema.Columns[19]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedCbColumn
        {
            get { return Schema.Columns[20]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedPrColumn
        {
            get { return Schema.Columns[21]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedOdColumn
        {
            get { return Schema.Columns[22]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedNsColumn
        {
            get { return Schema.Columns[23]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedInColumn
        {
            get { return Schema.Columns[24]; }
        }
        
        
        
        public static TableSchema.TableColumn InternetFileColumn
        {
            // Index 25 is the last valid position. The table has 26 columns, so index 26 would be
            // out of range.
            get { return Schema.Columns[25]; }
        }
        
        #endregion
        #region Columns Struct
		/// <summary>
		/// Holds the database column names used by the property getters and setters. Member names
		/// mirror the C# properties, while the string values are the real column names, which
		/// differ only for the seven DateAdded_xx entries.
		/// </summary>
		public struct Columns
		{
			 /// <summary>
			 /// These are static fields read on every property access, written as verbatim literals
			 /// with no escape sequences.
			 /// </summary>
			 public static string ProdVersionID = @"ProdVersionID";
			 public static string ProdVersionCode = @"ProdVersionCode";
			 public static string ProdVersionName = @"ProdVersionName";
			 public static string BrandID = @"BrandID";
			 public static string ProductID = @"ProductID";
			 public static string FullVideo = @"FullVideo";
			 public static string ShortVideo = @"ShortVideo";
			 public static string FullVideoFile = @"FullVideoFile";
			 public static string ShortVideoFile = @"ShortVideoFile";
			 public static string PressFile = @"PressFile";
			 public static string OutDoorFile = @"OutDoorFile";
			 public static string RadioFile = @"RadioFile";
			 public static string CableFile = @"CableFile";
			 public static string PricePerSecond = @"PricePerSecond";
			 public static string Duration = @"Duration";
			 public static string MediaType = @"MediaType";
			 public static string DateAdded = @"DateAdded";
			 public static string DateModified = @"DateModified";
			 /// <summary>
			 /// Maps DateAddedTv to DateAdded_TV, the name that reaches SQL and LoadByParam. The
			 /// next six entries follow the same underscore pattern for RD, CB, PR, OD, NS and IN.
			 /// </summary>
			 public static string DateAddedTv = @"DateAdded_TV";
			 public static string DateAddedRd = @"DateAdded_RD";
			 public static string DateAddedCb = @"DateAdded_CB";
			 public static string DateAddedPr = @"DateAdded_PR";
			 public static string DateAddedOd = @"DateAdded_OD";
			 public static string DateAddedNs = @"DateAdded_NS";
			 public static string DateAddedIn = @"DateAdded_IN";
			 /// <summary>
			 /// The last entry, with identical member and column names, matching schema index 25.
			 /// </summary>
			 public static string InternetFile = @"InternetFile";
			
		}
        #endregion
    }
}
