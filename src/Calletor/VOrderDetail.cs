/*
 * Maps the database view vOrderDetail, in schema dbo of the Calletor provider, onto a SubSonic
 * read-only record with one typed property per view column. GetTableSchema builds the column
 * layout once, on first use, stores it in BaseSchema and registers it with the provider. The
 * Schema getter, CreateQuery and every constructor go through SetSQLProps first, so the layout
 * exists before any query or load runs. Each property reads and writes the base record's value
 * store by column name, and the Columns struct repeats those names as strings for building
 * filters. The same 29 names appear in all three places and have to stay identical.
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


namespace Calletor{
	/// <summary>
	/// Strongly-typed collection for the VOrderDetail class.
	/// </summary>
    [Serializable]
	public class VOrderDetail : ReadOnlyRecord<VOrderDetail>, IReadOnlyRecord
	{	   
		   
		#region Schema Accessor
		
        /// <summary>
        /// Entry point for schema setup. GetTableSchema does nothing once the schema is
        /// initialized, so calling this on every construction costs only that check.
        /// </summary>
        protected static void SetSQLProps() {
		    GetTableSchema();
        }
		
		public static TableSchema.Table Schema
		{
            get
            {
                // On first access BaseSchema is null, so SetSQLProps runs GetTableSchema, which
                // builds the layout and assigns BaseSchema. On later accesses the stored layout is
                // returned directly.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
		
		
		/// <summary>
		/// Describes the view column by column for SubSonic: name, DbType, maximum length,
		/// nullability and the key, auto-increment and read-only flags.
		/// </summary>
		private static void GetTableSchema() 
        {
		    // This guard keeps the layout from being rebuilt and registered again when several
		    // constructors or Schema reads call in.
		    if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vOrderDetail", TableType.View, DataService.GetInstance("Calletor"));
                // Columns are added below in a fixed order that matches both the property list and
                // the Columns struct. A new view column needs an entry in all three.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Owner schema of the view, kept alongside the view name vOrderDetail.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarUserName = new TableSchema.TableColumn(schema);
                colvarUserName.ColumnName = "UserName";
                // DbType.String is Unicode text, and MaxLength 50 caps it at 50 characters. The
                // AnsiString columns further down are non-Unicode.
                colvarUserName.DataType = DbType.String;
                colvarUserName.MaxLength = 50;
                colvarUserName.AutoIncrement = false;
                // Nullable, so the matching UserName property is a plain string that can hold
                // null.
                colvarUserName.IsNullable = true;
                colvarUserName.IsPrimaryKey = false;
                colvarUserName.IsForeignKey = false;
                colvarUserName.IsReadOnly = false;
                
                schema.Columns.Add(colvarUserName);
                
                TableSchema.TableColumn colvarCompanyCode = new TableSchema.TableColumn(schema);
                colvarCompanyCode.ColumnName = "CompanyCode";
                colvarCompanyCode.DataType = DbType.Int32;
                // MaxLength is 0 for the fixed-size types Int32, Byte, Currency, DateTime and
                // Boolean; only text columns carry a length.
                colvarCompanyCode.MaxLength = 0;
                colvarCompanyCode.AutoIncrement = false;
                // A nullable integer column, so the CompanyCode property is int?. Every nullable
                // value-type column here is paired with a nullable property type in the same way,
                // and every non-nullable one with a plain type.
                colvarCompanyCode.IsNullable = true;
                colvarCompanyCode.IsPrimaryKey = false;
                colvarCompanyCode.IsForeignKey = false;
                colvarCompanyCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarCompanyCode);
                
                TableSchema.TableColumn colvarEmail = new TableSchema.TableColumn(schema);
                colvarEmail.ColumnName = "Email";
                colvarEmail.DataType = DbType.String;
                // Email and FullName both allow up to 100 Unicode characters and may be null.
                colvarEmail.MaxLength = 100;
                colvarEmail.AutoIncrement = false;
                colvarEmail.IsNullable = true;
                colvarEmail.IsPrimaryKey = false;
                colvarEmail.IsForeignKey = false;
                colvarEmail.IsReadOnly = false;
                
                schema.Columns.Add(colvarEmail);
                
                TableSchema.TableColumn colvarFullName = new TableSchema.TableColumn(schema);
                colvarFullName.ColumnName = "FullName";
                colvarFullName.DataType = DbType.String;
                colvarFullName.MaxLength = 100;
                colvarFullName.AutoIncrement = false;
                colvarFullName.IsNullable = true;
                colvarFullName.IsPrimaryKey = false;
                colvarFullName.IsForeignKey = false;
                colvarFullName.IsReadOnly = false;
                
                schema.Columns.Add(colvarFullName);
                
                TableSchema.TableColumn colvarSiteUserID = new TableSchema.TableColumn(schema);
                colvarSiteUserID.ColumnName = "SiteUserID";
                colvarSiteUserID.DataType = DbType.Int32;
                colvarSiteUserID.MaxLength = 0;
                colvarSiteUserID.AutoIncrement = false;
                // Non-nullable, so the SiteUserID property is a plain int rather than int?.
                colvarSiteUserID.IsNullable = false;
                colvarSiteUserID.IsPrimaryKey = false;
                colvarSiteUserID.IsForeignKey = false;
                colvarSiteUserID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSiteUserID);
                
                TableSchema.TableColumn colvarOrderStatus = new TableSchema.TableColumn(schema);
                colvarOrderStatus.ColumnName = "OrderStatus";
                // DbType.Byte is an unsigned 8-bit value from 0 to 255. It surfaces as byte? on
                // the OrderStatus property because the column is nullable.
                colvarOrderStatus.DataType = DbType.Byte;
                colvarOrderStatus.MaxLength = 0;
                colvarOrderStatus.AutoIncrement = false;
                colvarOrderStatus.IsNullable = true;
                colvarOrderStatus.IsPrimaryKey = false;
                colvarOrderStatus.IsForeignKey = false;
                colvarOrderStatus.IsReadOnly = false;
                
                schema.Columns.Add(colvarOrderStatus);
                
                TableSchema.TableColumn colvarOrderTotal = new TableSchema.TableColumn(schema);
                colvarOrderTotal.ColumnName = "OrderTotal";
                // DbType.Currency maps to decimal. OrderTotal is required, while Price further
                // down is nullable, so their properties are decimal and decimal? respectively.
                colvarOrderTotal.DataType = DbType.Currency;
                colvarOrderTotal.MaxLength = 0;
                colvarOrderTotal.AutoIncrement = false;
                colvarOrderTotal.IsNullable = false;
                colvarOrderTotal.IsPrimaryKey = false;
                colvarOrderTotal.IsForeignKey = false;
                colvarOrderTotal.IsReadOnly = false;
                
                schema.Columns.Add(colvarOrderTotal);
                
                TableSchema.TableColumn colvarOrderDate = new TableSchema.TableColumn(schema);
                colvarOrderDate.ColumnName = "OrderDate";
                colvarOrderDate.DataType = DbType.DateTime;
                colvarOrderDate.MaxLength = 0;
                colvarOrderDate.AutoIncrement = false;
                // Required date, read back through a non-nullable DateTime property.
                colvarOrderDate.IsNullable = false;
                colvarOrderDate.IsPrimaryKey = false;
                colvarOrderDate.IsForeignKey = false;
                colvarOrderDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarOrderDate);
                
                TableSchema.TableColumn colvarOrderDetailID = new TableSchema.TableColumn(schema);
                colvarOrderDetailID.ColumnName = "OrderDetailID";
                colvarOrderDetailID.DataType = DbType.Int32;
                colvarOrderDetailID.MaxLength = 0;
                colvarOrderDetailID.AutoIncrement = false;
                colvarOrderDetailID.IsNullable = false;
                // All 29 columns here have IsPrimaryKey, IsForeignKey and AutoIncrement set to
                // false, including OrderDetailID and OrderID.
                colvarOrderDetailID.IsPrimaryKey = false;
                colvarOrderDetailID.IsForeignKey = false;
                // IsReadOnly is false on every column, although the class itself derives from
                // ReadOnlyRecord.
                colvarOrderDetailID.IsReadOnly = false;
                
                schema.Columns.Add(colvarOrderDetailID);
                
                TableSchema.TableColumn colvarOrderID = new TableSchema.TableColumn(schema);
                colvarOrderID.ColumnName = "OrderID";
                colvarOrderID.DataType = DbType.Int32;
                colvarOrderID.MaxLength = 0;
                colvarOrderID.AutoIncrement = false;
                // OrderID may be null in the view, unlike OrderDetailID, so its property is int?.
                colvarOrderID.IsNullable = true;
                colvarOrderID.IsPrimaryKey = false;
                colvarOrderID.IsForeignKey = false;
                colvarOrderID.IsReadOnly = false;
                
                schema.Columns.Add(colvarOrderID);
                
                TableSchema.TableColumn colvarMediaTypeCode = new TableSchema.TableColumn(schema);
                colvarMediaTypeCode.ColumnName = "MediaTypeCode";
                // MediaTypeCode, ProductID and ProdVersionID are nullable Int32 columns, each
                // exposed as int?.
                colvarMediaTypeCode.DataType = DbType.Int32;
                colvarMediaTypeCode.MaxLength = 0;
                colvarMediaTypeCode.AutoIncrement = false;
                colvarMediaTypeCode.IsNullable = true;
                colvarMediaTypeCode.IsPrimaryKey = false;
                colvarMediaTypeCode.IsForeignKey = false;
                colvarMediaTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeCode);
                
                TableSchema.TableColumn colvarProductID = new TableSchema.TableColumn(schema);
                colvarProductID.ColumnName = "ProductID";
                colvarProductID.DataType = DbType.Int32;
                colvarProductID.MaxLength = 0;
                colvarProductID.AutoIncrement = false;
                colvarProductID.IsNullable = true;
                colvarProductID.IsPrimaryKey = false;
                colvarProductID.IsForeignKey = false;
                colvarProductID.IsReadOnly = false;
                
                schema.Columns.Add(colvarProductID);
                
                TableSchema.TableColumn colvarProductName = new TableSchema.TableColumn(schema);
                colvarProductName.ColumnName = "ProductName";
                // AnsiString is non-Unicode text. ProductName and ProdVersionName both allow up to
                // 500 characters, the longest limits in this schema.
                colvarProductName.DataType = DbType.AnsiString;
                colvarProductName.MaxLength = 500;
                colvarProductName.AutoIncrement = false;
                colvarProductName.IsNullable = true;
                colvarProductName.IsPrimaryKey = false;
                colvarProductName.IsForeignKey = false;
                colvarProductName.IsReadOnly = false;
                
                schema.Columns.Add(colvarProductName);
                
                TableSchema.TableColumn colvarProdVersionID = new TableSchema.TableColumn(schema);
                colvarProdVersionID.ColumnName = "ProdVersionID";
                colvarProdVersionID.DataType = DbType.Int32;
                colvarProdVersionID.MaxLength = 0;
                colvarProdVersionID.AutoIncrement = false;
                colvarProdVersionID.IsNullable = true;
                colvarProdVersionID.IsPrimaryKey = false;
                colvarProdVersionID.IsForeignKey = false;
                colvarProdVersionID.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionID);
                
                TableSchema.TableColumn colvarProdVersionName = new TableSchema.TableColumn(schema);
                colvarProdVersionName.ColumnName = "ProdVersionName";
                colvarProdVersionName.DataType = DbType.AnsiString;
                colvarProdVersionName.MaxLength = 500;
                colvarProdVersionName.AutoIncrement = false;
                colvarProdVersionName.IsNullable = true;
                colvarProdVersionName.IsPrimaryKey = false;
                colvarProdVersionName.IsForeignKey = false;
                colvarProdVersionName.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionName);
                
                TableSchema.TableColumn colvarPrice = new TableSchema.TableColumn(schema);
                colvarPrice.ColumnName = "Price";
                colvarPrice.DataType = DbType.Currency;
                colvarPrice.MaxLength = 0;
                colvarPrice.AutoIncrement = false;
                // Nullable currency, which gives decimal? on the Price property.
                colvarPrice.IsNullable = true;
                colvarPrice.IsPrimaryKey = false;
                colvarPrice.IsForeignKey = false;
                colvarPrice.IsReadOnly = false;
                
                schema.Columns.Add(colvarPrice);
                
                TableSchema.TableColumn colvarShortVideo = new TableSchema.TableColumn(schema);
                colvarShortVideo.ColumnName = "ShortVideo";
                // ShortVideo and FullVideo are non-nullable Boolean columns, so their properties
                // are plain bool.
                colvarShortVideo.DataType = DbType.Boolean;
                colvarShortVideo.MaxLength = 0;
                colvarShortVideo.AutoIncrement = false;
                colvarShortVideo.IsNullable = false;
                colvarShortVideo.IsPrimaryKey = false;
                colvarShortVideo.IsForeignKey = false;
                colvarShortVideo.IsReadOnly = false;
                
                schema.Columns.Add(colvarShortVideo);
                
                TableSchema.TableColumn colvarShortVideoFile = new TableSchema.TableColumn(schema);
                colvarShortVideoFile.ColumnName = "ShortVideoFile";
                colvarShortVideoFile.DataType = DbType.AnsiString;
                // All seven columns whose names end in File share one shape: non-Unicode, up to 50
                // characters, nullable. These are ShortVideoFile, FullVideoFile, PressFile,
                // OutDoorFile, RadioFile, CableFile and InternetFile.
                colvarShortVideoFile.MaxLength = 50;
                colvarShortVideoFile.AutoIncrement = false;
                colvarShortVideoFile.IsNullable = true;
                colvarShortVideoFile.IsPrimaryKey = false;
                colvarShortVideoFile.IsForeignKey = false;
                colvarShortVideoFile.IsReadOnly = false;
                
                schema.Columns.Add(colvarShortVideoFile);
                
                TableSchema.TableColumn colvarFullVideo = new TableSchema.TableColumn(schema);
                colvarFullVideo.ColumnName = "FullVideo";
                colvarFullVideo.DataType = DbType.Boolean;
                colvarFullVideo.MaxLength = 0;
                colvarFullVideo.AutoIncrement = false;
                colvarFullVideo.IsNullable = false;
                colvarFullVideo.IsPrimaryKey = false;
                colvarFullVideo.IsForeignKey = false;
                colvarFullVideo.IsReadOnly = false;
                
                schema.Columns.Add(colvarFullVideo);
                
                TableSchema.TableColumn colvarFullVideoFile = new TableSchema.TableColumn(schema);
                colvarFullVideoFile.ColumnName = "FullVideoFile";
                colvarFullVideoFile.DataType = DbType.AnsiString;
                colvarFullVideoFile.MaxLength = 50;
                colvarFullVideoFile.AutoIncrement = false;
                colvarFullVideoFile.IsNullable = true;
                colvarFullVideoFile.IsPrimaryKey = false;
                colvarFullVideoFile.IsForeignKey = false;
                colvarFullVideoFile.IsReadOnly = false;
                
                schema.Columns.Add(colvarFullVideoFile);
                
                TableSchema.TableColumn colvarPressFile = new TableSchema.TableColumn(schema);
                colvarPressFile.ColumnName = "PressFile";
                colvarPressFile.DataType = DbType.AnsiString;
                colvarPressFile.MaxLength = 50;
                colvarPressFile.AutoIncrement = false;
                colvarPressFile.IsNullable = true;
                colvarPressFile.IsPrimaryKey = false;
                colvarPressFile.IsForeignKey = false;
                colvarPressFile.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarOutDoorFile);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                // DateAdded and DateModified are both required DateTime columns.
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarDateModified);
                
                TableSchema.TableColumn colvarCompanyName = new TableSchema.TableColumn(schema);
                colvarCompanyName.ColumnName = "CompanyName";
                colvarCompanyName.DataType = DbType.AnsiString;
                // Nullable non-Unicode text of up to 255 characters.
                colvarCompanyName.MaxLength = 255;
                colvarCompanyName.AutoIncrement = false;
                colvarCompanyName.IsNullable = true;
                colvarCompanyName.IsPrimaryKey = false;
                colvarCompanyName.IsForeignKey = false;
                colvarCompanyName.IsReadOnly = false;
                
                schema.Columns.Add(colvarCompanyName);
                
                TableSchema.TableColumn colvarRadioFile = new TableSchema.TableColumn(schema);
                colvarRadioFile.ColumnName = "RadioFile";
                colvarRadioFile.DataType = DbType.AnsiString;
                colvarRadioFile.MaxLength = 50;
                colvarRadioFile.AutoIncrement = false;
                colvarRadioFile.IsNullable = true;
                colvarRadioFile.IsPrimaryKey = false;
                colvarRadioFile.IsForeignKey = false;
                colvarRadioFile.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarCableFile);
                
                TableSchema.TableColumn colvarMediaTypeName = new TableSchema.TableColumn(schema);
                colvarMediaTypeName.ColumnName = "MediaTypeName";
                // MediaTypeName is nullable non-Unicode text of up to 50 characters, next to the
                // nullable MediaTypeCode integer.
                colvarMediaTypeName.DataType = DbType.AnsiString;
                colvarMediaTypeName.MaxLength = 50;
                colvarMediaTypeName.AutoIncrement = false;
                colvarMediaTypeName.IsNullable = true;
                colvarMediaTypeName.IsPrimaryKey = false;
                colvarMediaTypeName.IsForeignKey = false;
                colvarMediaTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeName);
                
                // Last column added. Its position matches the final property and the final Columns
                // entry.
                TableSchema.TableColumn colvarInternetFile = new TableSchema.TableColumn(schema);
                colvarInternetFile.ColumnName = "InternetFile";
                colvarInternetFile.DataType = DbType.AnsiString;
                colvarInternetFile.MaxLength = 50;
                colvarInternetFile.AutoIncrement = false;
                colvarInternetFile.IsNullable = true;
                colvarInternetFile.IsPrimaryKey = false;
                colvarInternetFile.IsForeignKey = false;
                colvarInternetFile.IsReadOnly = false;
                
                schema.Columns.Add(colvarInternetFile);
                
                // Assigning BaseSchema is what makes later Schema reads return the stored layout
                // instead of calling SetSQLProps.
                BaseSchema = schema;
                // Registers the same layout with the Calletor provider under the view name, so the
                // provider holds it as well as this class.
                DataService.Providers["Calletor"].AddSchema("vOrderDetail",schema);
            }
        }
        #endregion
        
        #region Query Accessor
	    /// <summary>
	    /// Builds a Query over this view. Reading Schema here triggers the one-time setup if
	    /// nothing has done so yet.
	    /// </summary>
	    public static Query CreateQuery()
	    {
		    return new Query(Schema);
	    }
	    #endregion
	    
	    #region .ctors
	    /// <summary>
	    /// New in-memory record: the schema is set up first, then SetDefaults applies defaults,
	    /// then MarkNew flags the record as new.
	    /// </summary>
	    public VOrderDetail()
	    {
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }
        
        /// <summary>
        /// With true, ForceDefaults applies defaults. With false, neither ForceDefaults nor
        /// SetDefaults runs, so the columns start with no defaults applied. Both paths end in
        /// MarkNew.
        /// </summary>
        public VOrderDetail(bool useDatabaseDefaults)
	    {
		    SetSQLProps();
		    if(useDatabaseDefaults)
		    {
				ForceDefaults();
			}
			MarkNew();
	    }
	    
	    /// <summary>
	    /// Loads the row matching keyID. SetSQLProps runs first so the column layout exists before
	    /// the load.
	    /// </summary>
	    public VOrderDetail(object keyID)
	    {
		    SetSQLProps();
		    LoadByKey(keyID);
	    }
    	 
	    /// <summary>
	    /// Loads by matching one column against a value. The name should be one of the Columns
	    /// strings, for example Columns.OrderID with the value 42.
	    /// </summary>
	    public VOrderDetail(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName,columnValue);
        }
	    #endregion
        
        #region Props
          
        /// <summary>
        /// XmlAttribute writes the value as an attribute named after the column when the record is
        /// XML-serialized. Bindable exposes the property to data-binding designers.
        /// </summary>
        [XmlAttribute("UserName")]
        [Bindable(true)]
        public string UserName 
	    {
		    get
		    {
			    // Every property follows this shape. The getter asks the base for the value stored
			    // under the column name, typed as the property's type. The setter stores the new
			    // value under the same name in this instance.
			    return GetColumnValue<string>("UserName");
		    }
            set 
		    {
			    SetColumnValue("UserName", value);
            }
        }
	      
        [XmlAttribute("CompanyCode")]
        [Bindable(true)]
        public int? CompanyCode 
	    {
		    get
		    {
			    // int? matches the nullable CompanyCode column.
			    return GetColumnValue<int?>("CompanyCode");
		    }
            set 
		    {
			    SetColumnValue("CompanyCode", value);
            }
        }
	      
        [XmlAttribute("Email")]
        [Bindable(true)]
        public string Email 
	    {
		    get
		    {
			    return GetColumnValue<string>("Email");
		    }
            set 
		    {
			    SetColumnValue("Email", value);
            }
        }
	      
        [XmlAttribute("FullName")]
        [Bindable(true)]
        public string FullName 
	    {
		    get
		    {
			    return GetColumnValue<string>("FullName");
		    }
            set 
		    {
			    SetColumnValue("FullName", value);
            }
        }
	      
        [XmlAttribute("SiteUserID")]
        [Bindable(true)]
        public int SiteUserID 
	    {
		    get
		    {
			    // Plain int, matching the non-nullable SiteUserID column.
			    return GetColumnValue<int>("SiteUserID");
		    }
            set 
		    {
			    SetColumnValue("SiteUserID", value);
            }
        }
	      
        [XmlAttribute("OrderStatus")]
        [Bindable(true)]
        public byte? OrderStatus 
	    {
		    get
		    {
			    // Read as byte?, matching the nullable Byte column, with a range of 0 to 255.
			    return GetColumnValue<byte?>("OrderStatus");
		    }
            set 
		    {
			    SetColumnValue("OrderStatus", value);
            }
        }
	      
        [XmlAttribute("OrderTotal")]
        [Bindable(true)]
        public decimal OrderTotal 
	    {
		    get
		    {
			    // decimal carries the Currency column; it is non-nullable here, unlike Price.
			    return GetColumnValue<decimal>("OrderTotal");
		    }
            set 
		    {
			    SetColumnValue("OrderTotal", value);
            }
        }
	      
        [XmlAttribute("OrderDate")]
        [Bindable(true)]
        public DateTime OrderDate 
	    {
		    get
		    {
			    // Plain DateTime because OrderDate is declared non-nullable.
			    return GetColumnValue<DateTime>("OrderDate");
		    }
            set 
		    {
			    SetColumnValue("OrderDate", value);
            }
        }
	      
        [XmlAttribute("OrderDetailID")]
        [Bindable(true)]
        public int OrderDetailID 
	    {
		    get
		    {
			    // Plain int; the column is not flagged as a key in the schema.
			    return GetColumnValue<int>("OrderDetailID");
		    }
            set 
		    {
			    SetColumnValue("OrderDetailID", value);
            }
        }
	      
        [XmlAttribute("OrderID")]
        [Bindable(true)]
        public int? OrderID 
	    {
		    get
		    {
			    // Nullable, unlike OrderDetailID, because OrderID is nullable in the schema.
			    return GetColumnValue<int?>("OrderID");
		    }
            set 
		    {
			    SetColumnValue("OrderID", value);
            }
        }
	      
        [XmlAttribute("MediaTypeCode")]
        [Bindable(true)]
        public int? MediaTypeCode 
	    {
		    get
		    {
			    // Nullable code column, read as int?; MediaTypeName carries the matching text
			    // column.
			    return GetColumnValue<int?>("MediaTypeCode");
		    }
            set 
		    {
			    SetColumnValue("MediaTypeCode", value);
            }
        }
	      
        [XmlAttribute("ProductID")]
        [Bindable(true)]
        public int? ProductID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ProductID");
		    }
            set 
		    {
			    SetColumnValue("ProductID", value);
            }
        }
	      
        [XmlAttribute("ProductName")]
        [Bindable(true)]
        public string ProductName 
	    {
		    get
		    {
			    // Non-Unicode text of up to 500 characters, as declared for ProductName.
			    return GetColumnValue<string>("ProductName");
		    }
            set 
		    {
			    SetColumnValue("ProductName", value);
            }
        }
	      
        [XmlAttribute("ProdVersionID")]
        [Bindable(true)]
        public int? ProdVersionID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ProdVersionID");
		    }
            set 
		    {
			    SetColumnValue("ProdVersionID", value);
            }
        }
	      
        [XmlAttribute("ProdVersionName")]
        [Bindable(true)]
        public string ProdVersionName 
	    {
		    get
		    {
			    return GetColumnValue<string>("ProdVersionName");
		    }
            set 
		    {
			    SetColumnValue("ProdVersionName", value);
            }
        }
	      
        [XmlAttribute("Price")]
        [Bindable(true)]
        public decimal? Price 
	    {
		    get
		    {
			    // Nullable decimal, matching the nullable Currency column Price.
			    return GetColumnValue<decimal?>("Price");
		    }
            set 
		    {
			    SetColumnValue("Price", value);
            }
        }
	      
        [XmlAttribute("ShortVideo")]
        [Bindable(true)]
        public bool ShortVideo 
	    {
		    get
		    {
			    // Plain bool, from the non-nullable Boolean column.
			    return GetColumnValue<bool>("ShortVideo");
		    }
            set 
		    {
			    SetColumnValue("ShortVideo", value);
            }
        }
	      
        [XmlAttribute("ShortVideoFile")]
        [Bindable(true)]
        public string ShortVideoFile 
	    {
		    get
		    {
			    // One of the seven nullable text columns ending in File, each up to 50 characters.
			    return GetColumnValue<string>("ShortVideoFile");
		    }
            set 
		    {
			    SetColumnValue("ShortVideoFile", value);
            }
        }
	      
        [XmlAttribute("FullVideo")]
        [Bindable(true)]
        public bool FullVideo 
	    {
		    get
		    {
			    return GetColumnValue<bool>("FullVideo");
		    }
            set 
		    {
			    SetColumnValue("FullVideo", value);
            }
        }
	      
        [XmlAttribute("FullVideoFile")]
        [Bindable(true)]
        public string FullVideoFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("FullVideoFile");
		    }
            set 
		    {
			    SetColumnValue("FullVideoFile", value);
            }
        }
	      
        [XmlAttribute("PressFile")]
        [Bindable(true)]
        public string PressFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("PressFile");
		    }
            set 
		    {
			    SetColumnValue("PressFile", value);
            }
        }
	      
        [XmlAttribute("OutDoorFile")]
        [Bindable(true)]
        public string OutDoorFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("OutDoorFile");
		    }
            set 
		    {
			    SetColumnValue("OutDoorFile", value);
            }
        }
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // DateAdded and DateModified are plain DateTime values because both columns are
			    // required.
			    return GetColumnValue<DateTime>("DateAdded");
		    }
            set 
		    {
			    SetColumnValue("DateAdded", value);
            }
        }
	      
        [XmlAttribute("DateModified")]
        [Bindable(true)]
        public DateTime DateModified 
	    {
		    get
		    {
			    return GetColumnValue<DateTime>("DateModified");
		    }
            set 
		    {
			    SetColumnValue("DateModified", value);
            }
        }
	      
        [XmlAttribute("CompanyName")]
        [Bindable(true)]
        public string CompanyName 
	    {
		    get
		    {
			    // Nullable text of up to 255 non-Unicode characters.
			    return GetColumnValue<string>("CompanyName");
		    }
            set 
		    {
			    SetColumnValue("CompanyName", value);
            }
        }
	      
        [XmlAttribute("RadioFile")]
        [Bindable(true)]
        public string RadioFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("RadioFile");
		    }
            set 
		    {
			    SetColumnValue("RadioFile", value);
            }
        }
	      
        [XmlAttribute("CableFile")]
        [Bindable(true)]
        public string CableFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("CableFile");
		    }
            set 
		    {
			    SetColumnValue("CableFile", value);
            }
        }
	      
        [XmlAttribute("MediaTypeName")]
        [Bindable(true)]
        public string MediaTypeName 
	    {
		    get
		    {
			    return GetColumnValue<string>("MediaTypeName");
		    }
            set 
		    {
			    SetColumnValue("MediaTypeName", value);
            }
        }
	      
        [XmlAttribute("InternetFile")]
        [Bindable(true)]
        public string InternetFile 
	    {
		    get
		    {
			    // Last property. Its name string matches the last schema column and the last
			    // Columns entry.
			    return GetColumnValue<string>("InternetFile");
		    }
            set 
		    {
			    SetColumnValue("InternetFile", value);
            }
        }
        #endregion
        
        #region IAbstractRecord Members
        /// <summary>
        /// The new modifier hides the base's generic accessor behind a public one. This lets code
        /// outside the class read any column by name, such as
        /// GetColumnValue&lt;int?&gt;("OrderID").
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }
        
        /// <summary>
        /// Untyped variant that returns the stored value as object. Value types come back boxed,
        /// and the caller casts them.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
        
        #region Columns Struct
        /// <summary>
        /// Column-name strings for building queries and calling LoadByParam without repeating
        /// literals. Each value equals the ColumnName set in GetTableSchema and the string used by
        /// the matching property.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// Static fields, not constants, listed in the same order as the schema columns, from
            /// UserName to InternetFile.
            /// </summary>
            public static string UserName = "UserName";
            
            public static string CompanyCode = "CompanyCode";
            
            public static string Email = "Email";
            
            public static string FullName = "FullName";
            
            public static string SiteUserID = "SiteUserID";
            
            public static string OrderStatus = "OrderStatus";
            
            public static string OrderTotal = "OrderTotal";
            
            public static string OrderDate = "OrderDate";
            
            public static string OrderDetailID = "OrderDetailID";
            
            public static string OrderID = "OrderID";
            
            public static string MediaTypeCode = "MediaTypeCode";
            
            public static string ProductID = "ProductID";
            
            public static string ProductName = "ProductName";
            
            public static string ProdVersionID = "ProdVersionID";
            
            public static string ProdVersionName = "ProdVersionName";
            
            public static string Price = "Price";
            
            public static string ShortVideo = "ShortVideo";
            
            public static string ShortVideoFile = "ShortVideoFile";
            
            public static string FullVideo = "FullVideo";
            
            public static string FullVideoFile = "FullVideoFile";
            
            public static string PressFile = "PressFile";
            
            public static string OutDoorFile = "OutDoorFile";
            
            public static string DateAdded = "DateAdded";
            
            public static string DateModified = "DateModified";
            
            public static string CompanyName = "CompanyName";
            
            public static string RadioFile = "RadioFile";
            
            public static string CableFile = "CableFile";
            
            public static string MediaTypeName = "MediaTypeName";
            
            /// <summary>
            /// Final entry; a new view column needs a string here as well as a schema column and a
            /// property.
            /// </summary>
            public static string InternetFile = "InternetFile";
            
        }
        #endregion
    }
}
