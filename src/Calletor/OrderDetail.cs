/*
 * Maps the OrderDetail table in the dbo schema of the "Calletor" data provider onto a SubSonic
 * ActiveRecord class, so one instance holds one row. GetTableSchema builds the column definitions
 * only once, stores them in BaseSchema and registers them with the provider. Every constructor,
 * the Schema accessor and CreateQuery reach that method first, so column metadata is in place
 * before any value is read or written. The typed properties read and write row values by the names
 * in the Columns struct, and the typed column accessors pick schema columns by position. The
 * static Insert and Update helpers fill a fresh instance from their arguments and save it under
 * the name of the current web user or thread principal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace Calletor{
	/// <summary>
	/// ActiveRecord class for the OrderDetail table.
	/// </summary>
    [Serializable]
	public class OrderDetail : ActiveRecord<OrderDetail>, IActiveRecord
	{
		#region .ctors and Default Settings
		
		/// <summary>
		/// Parameterless constructor for a new row: it builds the schema, applies the default
		/// values and then marks the record as new, so a later Save goes down the insert path
		/// rather than the update path.
		/// </summary>
		public OrderDetail()
		{
		  // The schema is set up before anything else because the later steps work through the
		  // column definitions that GetTableSchema creates.
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
		}
		
		/// <summary>
		/// Thin private wrapper so that every constructor that wants defaults applies them through
		/// the same call.
		/// </summary>
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Unlike the parameterless constructor, this one never calls SetDefaults: with true it
		/// applies ForceDefaults, and with false it leaves every column unset before marking the
		/// record new.
		/// </summary>
		public OrderDetail(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}

		/// <summary>
		/// Loads an existing row by its primary key value. There is no MarkNew call here, so the
		/// record's new or old state is left to LoadByKey, after the defaults have been applied
		/// first.
		/// </summary>
		public OrderDetail(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads a row by matching one named column to a value. For example, ("ProductID", 42)
		/// looks for a row whose ProductID is 42. Passing a name from the Columns struct keeps the
		/// name in line with the schema.
		/// </summary>
		public OrderDetail(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Static entry point that the constructors and the Schema getter share. Calling it many
		/// times is harmless, because GetTableSchema does nothing once IsSchemaInitialized is true.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion
		
		#region Schema and Query Accessor

		/// <summary>
		/// Returns a SubSonic Query bound to this table. Going through Schema means the definition
		/// is built first if no instance has been created yet.
		/// </summary>
		public static Query CreateQuery() { return new Query(Schema); }
		public static TableSchema.Table Schema 
		{
			get
			{
				// Lazy setup: the first read of Schema builds and caches the definition, so static
				// callers such as the typed column accessors work without constructing an
				// instance.
				if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		/// <summary>
		/// Builds the 20 column definitions in a fixed order, numbered 0 to 19. The typed column
		/// properties further down index Columns by that same position, so adding, removing or
		/// moving a block here shifts those indexes. The IsSchemaInitialized guard keeps repeated
		/// calls from rebuilding or registering the schema again.
		/// </summary>
		private static void GetTableSchema() 
		{
			if(!IsSchemaInitialized)
			{
				//Schema declaration
                TableSchema.Table schema = new TableSchema.Table("OrderDetail", TableType.Table, DataService.GetInstance("Calletor"));
				// The column collection is created fresh, then filled in declaration order by the
				// Add calls that follow.
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"dbo";
				//columns
				
				TableSchema.TableColumn colvarOrderDetailID = new TableSchema.TableColumn(schema);
				// Column 0 is the primary key. AutoIncrement is true, which marks its value as
				// generated by the database, and for that reason Insert never sets it.
				colvarOrderDetailID.ColumnName = "OrderDetailID";
				colvarOrderDetailID.DataType = DbType.Int32;
				colvarOrderDetailID.MaxLength = 0;
				colvarOrderDetailID.AutoIncrement = true;
				colvarOrderDetailID.IsNullable = false;
				colvarOrderDetailID.IsPrimaryKey = true;
				colvarOrderDetailID.IsForeignKey = false;
				colvarOrderDetailID.IsReadOnly = false;
				colvarOrderDetailID.DefaultSetting = @"";
				colvarOrderDetailID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarOrderDetailID);
				
				// Column 1 is nullable, which is why the OrderID property is int? rather than int.
				TableSchema.TableColumn colvarOrderID = new TableSchema.TableColumn(schema);
				colvarOrderID.ColumnName = "OrderID";
				colvarOrderID.DataType = DbType.Int32;
				colvarOrderID.MaxLength = 0;
				colvarOrderID.AutoIncrement = false;
				colvarOrderID.IsNullable = true;
				colvarOrderID.IsPrimaryKey = false;
				colvarOrderID.IsForeignKey = true;
				colvarOrderID.IsReadOnly = false;
				colvarOrderID.DefaultSetting = @"";
				
					// This foreign key names the Order table. The Order property further down uses
					// that link to fetch the parent row.
					colvarOrderID.ForeignKeyTableName = "Order";
				schema.Columns.Add(colvarOrderID);
				
				TableSchema.TableColumn colvarMediaTypeCode = new TableSchema.TableColumn(schema);
				colvarMediaTypeCode.ColumnName = "MediaTypeCode";
				colvarMediaTypeCode.DataType = DbType.Int32;
				colvarMediaTypeCode.MaxLength = 0;
				colvarMediaTypeCode.AutoIncrement = false;
				colvarMediaTypeCode.IsNullable = true;
				colvarMediaTypeCode.IsPrimaryKey = false;
				colvarMediaTypeCode.IsForeignKey = false;
				colvarMediaTypeCode.IsReadOnly = false;
				colvarMediaTypeCode.DefaultSetting = @"";
				colvarMediaTypeCode.ForeignKeyTableName = "";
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
				colvarProductID.DefaultSetting = @"";
				colvarProductID.ForeignKeyTableName = "";
				schema.Columns.Add(colvarProductID);
				
				TableSchema.TableColumn colvarProductName = new TableSchema.TableColumn(schema);
				colvarProductName.ColumnName = "ProductName";
				// AnsiString describes a non-Unicode string, and the MaxLength of 500 here gives
				// the size of the column.
				colvarProductName.DataType = DbType.AnsiString;
				colvarProductName.MaxLength = 500;
				colvarProductName.AutoIncrement = false;
				colvarProductName.IsNullable = true;
				colvarProductName.IsPrimaryKey = false;
				colvarProductName.IsForeignKey = false;
				colvarProductName.IsReadOnly = false;
				colvarProductName.DefaultSetting = @"";
				colvarProductName.ForeignKeyTableName = "";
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
				colvarProdVersionID.DefaultSetting = @"";
				colvarProdVersionID.ForeignKeyTableName = "";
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
				colvarProdVersionName.DefaultSetting = @"";
				colvarProdVersionName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarProdVersionName);
				
				TableSchema.TableColumn colvarPrice = new TableSchema.TableColumn(schema);
				colvarPrice.ColumnName = "Price";
				// Currency is the only monetary column, and the Price property maps it to
				// decimal?.
				colvarPrice.DataType = DbType.Currency;
				colvarPrice.MaxLength = 0;
				colvarPrice.AutoIncrement = false;
				colvarPrice.IsNullable = true;
				colvarPrice.IsPrimaryKey = false;
				colvarPrice.IsForeignKey = false;
				colvarPrice.IsReadOnly = false;
				colvarPrice.DefaultSetting = @"";
				colvarPrice.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPrice);
				
				TableSchema.TableColumn colvarShortVideo = new TableSchema.TableColumn(schema);
				colvarShortVideo.ColumnName = "ShortVideo";
				// ShortVideo and FullVideo are the only Boolean columns, and both are non-nullable
				// with a server default expression of ((0)). That is why their properties are
				// plain bool.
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
				
				TableSchema.TableColumn colvarShortVideoFile = new TableSchema.TableColumn(schema);
				colvarShortVideoFile.ColumnName = "ShortVideoFile";
				// The file-name columns from here through InternetFile are non-Unicode strings
				// with a MaxLength of 50, a tenth of the 500 allowed for the product and version
				// names.
				colvarShortVideoFile.DataType = DbType.AnsiString;
				colvarShortVideoFile.MaxLength = 50;
				colvarShortVideoFile.AutoIncrement = false;
				colvarShortVideoFile.IsNullable = true;
				colvarShortVideoFile.IsPrimaryKey = false;
				colvarShortVideoFile.IsForeignKey = false;
				colvarShortVideoFile.IsReadOnly = false;
				colvarShortVideoFile.DefaultSetting = @"";
				colvarShortVideoFile.ForeignKeyTableName = "";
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
				colvarFullVideo.DefaultSetting = @"((0))";
				colvarFullVideo.ForeignKeyTableName = "";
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
				colvarFullVideoFile.DefaultSetting = @"";
				colvarFullVideoFile.ForeignKeyTableName = "";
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
				
				// DateAdded and DateModified are non-nullable, and both carry the SQL Server
				// getdate() default expression as their DefaultSetting.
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
				
				TableSchema.TableColumn colvarInternetFile = new TableSchema.TableColumn(schema);
				colvarInternetFile.ColumnName = "InternetFile";
				colvarInternetFile.DataType = DbType.AnsiString;
				colvarInternetFile.MaxLength = 50;
				colvarInternetFile.AutoIncrement = false;
				colvarInternetFile.IsNullable = true;
				colvarInternetFile.IsPrimaryKey = false;
				colvarInternetFile.IsForeignKey = false;
				colvarInternetFile.IsReadOnly = false;
				// InternetFile is the only string column with a server default expression. Every
				// other string column has none.
				colvarInternetFile.DefaultSetting = @"('')";
				colvarInternetFile.ForeignKeyTableName = "";
				schema.Columns.Add(colvarInternetFile);
				
				// RFDate is the only nullable DateTime column, and it has no default, so its
				// property is DateTime?.
				TableSchema.TableColumn colvarRFDate = new TableSchema.TableColumn(schema);
				colvarRFDate.ColumnName = "RFDate";
				colvarRFDate.DataType = DbType.DateTime;
				colvarRFDate.MaxLength = 0;
				colvarRFDate.AutoIncrement = false;
				colvarRFDate.IsNullable = true;
				colvarRFDate.IsPrimaryKey = false;
				colvarRFDate.IsForeignKey = false;
				colvarRFDate.IsReadOnly = false;
				colvarRFDate.DefaultSetting = @"";
				colvarRFDate.ForeignKeyTableName = "";
				schema.Columns.Add(colvarRFDate);
				
				
				// The finished schema is cached in BaseSchema and is also registered with the
				// "Calletor" provider under the table name, so provider-level queries can find it.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("OrderDetail",schema);
			}
		}
		#endregion
		
		#region Props
		  
		/// <summary>
		/// Each property below reads and writes through the base record's column store. The key is
		/// the matching name in the Columns struct, and the type argument follows the column's
		/// nullability.
		/// </summary>
		[XmlAttribute("OrderDetailID")]
		[Bindable(true)]
		public int OrderDetailID 
		{
			// The key is a non-nullable int. It stays at its unsaved value until a row is loaded
			// or saved, since the database generates it.
			get { return GetColumnValue<int>(Columns.OrderDetailID); }
			set { SetColumnValue(Columns.OrderDetailID, value); }
		}
		  
		[XmlAttribute("OrderID")]
		[Bindable(true)]
		public int? OrderID 
		{
			// A nullable foreign key value. A null here leaves the detail unlinked to any order.
			get { return GetColumnValue<int?>(Columns.OrderID); }
			set { SetColumnValue(Columns.OrderID, value); }
		}
		  
		[XmlAttribute("MediaTypeCode")]
		[Bindable(true)]
		public int? MediaTypeCode 
		{
			get { return GetColumnValue<int?>(Columns.MediaTypeCode); }
			set { SetColumnValue(Columns.MediaTypeCode, value); }
		}
		  
		[XmlAttribute("ProductID")]
		[Bindable(true)]
		public int? ProductID 
		{
			get { return GetColumnValue<int?>(Columns.ProductID); }
			set { SetColumnValue(Columns.ProductID, value); }
		}
		  
		[XmlAttribute("ProductName")]
		[Bindable(true)]
		public string ProductName 
		{
			// String columns use string for both nullable and non-nullable storage. The
			// 500-character limit from the schema is not checked in this setter.
			get { return GetColumnValue<string>(Columns.ProductName); }
			set { SetColumnValue(Columns.ProductName, value); }
		}
		  
		[XmlAttribute("ProdVersionID")]
		[Bindable(true)]
		public int? ProdVersionID 
		{
			get { return GetColumnValue<int?>(Columns.ProdVersionID); }
			set { SetColumnValue(Columns.ProdVersionID, value); }
		}
		  
		[XmlAttribute("ProdVersionName")]
		[Bindable(true)]
		public string ProdVersionName 
		{
			get { return GetColumnValue<string>(Columns.ProdVersionName); }
			set { SetColumnValue(Columns.ProdVersionName, value); }
		}
		  
		[XmlAttribute("Price")]
		[Bindable(true)]
		public decimal? Price 
		{
			// Maps the Currency column to decimal?, so a missing price reads as null rather than
			// zero.
			get { return GetColumnValue<decimal?>(Columns.Price); }
			set { SetColumnValue(Columns.Price, value); }
		}
		  
		[XmlAttribute("ShortVideo")]
		[Bindable(true)]
		public bool ShortVideo 
		{
			// A non-nullable bool that pairs with the ShortVideoFile name, held as a separate
			// column.
			get { return GetColumnValue<bool>(Columns.ShortVideo); }
			set { SetColumnValue(Columns.ShortVideo, value); }
		}
		  
		[XmlAttribute("ShortVideoFile")]
		[Bindable(true)]
		public string ShortVideoFile 
		{
			get { return GetColumnValue<string>(Columns.ShortVideoFile); }
			set { SetColumnValue(Columns.ShortVideoFile, value); }
		}
		  
		[XmlAttribute("FullVideo")]
		[Bindable(true)]
		public bool FullVideo 
		{
			// A non-nullable bool that pairs with the FullVideoFile column, which is kept
			// separately.
			get { return GetColumnValue<bool>(Columns.FullVideo); }
			set { SetColumnValue(Columns.FullVideo, value); }
		}
		  
		[XmlAttribute("FullVideoFile")]
		[Bindable(true)]
		public string FullVideoFile 
		{
			get { return GetColumnValue<string>(Columns.FullVideoFile); }
			set { SetColumnValue(Columns.FullVideoFile, value); }
		}
		  
		[XmlAttribute("PressFile")]
		[Bindable(true)]
		public string PressFile 
		{
			get { return GetColumnValue<string>(Columns.PressFile); }
			set { SetColumnValue(Columns.PressFile, value); }
		}
		  
		[XmlAttribute("OutDoorFile")]
		[Bindable(true)]
		public string OutDoorFile 
		{
			get { return GetColumnValue<string>(Columns.OutDoorFile); }
			set { SetColumnValue(Columns.OutDoorFile, value); }
		}
		  
		[XmlAttribute("RadioFile")]
		[Bindable(true)]
		public string RadioFile 
		{
			get { return GetColumnValue<string>(Columns.RadioFile); }
			set { SetColumnValue(Columns.RadioFile, value); }
		}
		  
		[XmlAttribute("CableFile")]
		[Bindable(true)]
		public string CableFile 
		{
			get { return GetColumnValue<string>(Columns.CableFile); }
			set { SetColumnValue(Columns.CableFile, value); }
		}
		  
		[XmlAttribute("DateAdded")]
		[Bindable(true)]
		public DateTime DateAdded 
		{
			// DateAdded is a non-nullable DateTime. The Insert and Update helpers always write the
			// value the caller passes in.
			get { return GetColumnValue<DateTime>(Columns.DateAdded); }
			set { SetColumnValue(Columns.DateAdded, value); }
		}
		  
		[XmlAttribute("DateModified")]
		[Bindable(true)]
		public DateTime DateModified 
		{
			// DateModified is also written from the caller's value in both static helpers. The
			// schema default applies only where the database supplies it.
			get { return GetColumnValue<DateTime>(Columns.DateModified); }
			set { SetColumnValue(Columns.DateModified, value); }
		}
		  
		[XmlAttribute("InternetFile")]
		[Bindable(true)]
		public string InternetFile 
		{
			get { return GetColumnValue<string>(Columns.InternetFile); }
			set { SetColumnValue(Columns.InternetFile, value); }
		}
		  
		[XmlAttribute("RFDate")]
		[Bindable(true)]
		public DateTime? RFDate 
		{
			// RFDate is the only nullable date, so unset rows read as null here.
			get { return GetColumnValue<DateTime?>(Columns.RFDate); }
			set { SetColumnValue(Columns.RFDate, value); }
		}
		
		#endregion
		
	
		#region ForeignKey Properties
		
		/// <summary>
		/// Returns a Order ActiveRecord object related to this OrderDetail
		/// 
		/// </summary>
		public Calletor.Order Order
		{
			// Each read calls Order.FetchByID with the current OrderID and returns whatever that
			// lookup yields. Nothing is cached, so every access goes back to the data source.
			get { return Calletor.Order.FetchByID(this.OrderID); }
			// The setter copies the given order's OrderID into this row's foreign key column, by
			// its literal name. The value must be non-null, because its OrderID is read. Only the
			// key is stored here, and nothing is saved until Save is called.
			set { SetColumnValue("OrderID", value.OrderID); }
		}
		
		
		#endregion
		
		
		
		#region Typed Columns
		
		
        
        
		/// <summary>
		/// The typed column accessors return schema column objects by position, for use in queries.
		/// Each index must match the order of the Add calls in GetTableSchema; for example, index 0
		/// is OrderDetailID only because that column is added first.
		/// </summary>
		public static TableSchema.TableColumn OrderDetailIDColumn
		{
			get { return Schema.Columns[0]; }
		}
        
        
        
		public static TableSchema.TableColumn OrderIDColumn
		{
			// Index 1 is the OrderID foreign key column, the second one added.
			get { return Schema.Columns[1]; }
		}
        
        
        
		public static TableSchema.TableColumn MediaTypeCodeColumn
		{
			get { return Schema.Columns[2]; }
		}
        
        
        
		public static TableSchema.TableColumn ProductIDColumn
		{
			get { return Schema.Columns[3]; }
		}
        
        
        
		public static TableSchema.TableColumn ProductNameColumn
		{
			get { return Schema.Columns[4]; }
		}
        
        
        
		public static TableSchema.TableColumn ProdVersionIDColumn
		{
			get { return Schema.Columns[5]; }
		}
        
        
        
		public static TableSchema.TableColumn ProdVersionNameColumn
		{
			get { return Schema.Columns[6]; }
		}
        
        
        
		public static TableSchema.TableColumn PriceColumn
		{
			// Index 7 is Price, the eighth column added in GetTableSchema.
			get { return Schema.Columns[7]; }
		}
        
        
        
		public static TableSchema.TableColumn ShortVideoColumn
		{
			get { return Schema.Columns[8]; }
		}
        
        
        
		public static TableSchema.TableColumn ShortVideoFileColumn
		{
			get { return Schema.Columns[9]; }
		}
        
        
        
		public static TableSchema.TableColumn FullVideoColumn
		{
			// Index 10 is FullVideo, added right after ShortVideoFile at index 9.
			get { return Schema.Columns[10]; }
		}
        
        
        
		public static TableSchema.TableColumn FullVideoFileColumn
		{
			get { return Schema.Columns[11]; }
		}
        
        
        
		public static TableSchema.TableColumn PressFileColumn
		{
			get { return Schema.Columns[12]; }
		}
        
        
        
		public static TableSchema.TableColumn OutDoorFileColumn
		{
			get { return Schema.Columns[13]; }
		}
        
        
        
		public static TableSchema.TableColumn RadioFileColumn
		{
			get { return Schema.Columns[14]; }
		}
        
        
        
		public static TableSchema.TableColumn CableFileColumn
		{
			get { return Schema.Columns[15]; }
		}
        
        
        
		public static TableSchema.TableColumn DateAddedColumn
		{
			// Index 16 is DateAdded, and DateModified follows at 17.
			get { return Schema.Columns[16]; }
		}
        
        
        
		public static TableSchema.TableColumn DateModifiedColumn
		{
			get { return Schema.Columns[17]; }
		}
        
        
        
		public static TableSchema.TableColumn InternetFileColumn
		{
			get { return Schema.Columns[18]; }
		}
        
        
        
		public static TableSchema.TableColumn RFDateColumn
		{
			// Index 19 is RFDate, the last of the 20 columns. Any column added later would take
			// index 20.
			get { return Schema.Columns[19]; }
		}
        
		#endregion
		#region Columns Struct
		/// <summary>
		/// Holds the column names as strings that match the ColumnName values in GetTableSchema.
		/// The properties and the Order setter use them as keys into the record's values.
		/// </summary>
		public struct Columns
		{
			 public static string OrderDetailID = @"OrderDetailID";
			 public static string OrderID = @"OrderID";
			 public static string MediaTypeCode = @"MediaTypeCode";
			 public static string ProductID = @"ProductID";
			 public static string ProductName = @"ProductName";
			 public static string ProdVersionID = @"ProdVersionID";
			 public static string ProdVersionName = @"ProdVersionName";
			 public static string Price = @"Price";
			 public static string ShortVideo = @"ShortVideo";
			 public static string ShortVideoFile = @"ShortVideoFile";
			 public static string FullVideo = @"FullVideo";
			 public static string FullVideoFile = @"FullVideoFile";
			 public static string PressFile = @"PressFile";
			 public static string OutDoorFile = @"OutDoorFile";
			 public static string RadioFile = @"RadioFile";
			 public static string CableFile = @"CableFile";
			 public static string DateAdded = @"DateAdded";
			 public static string DateModified = @"DateModified";
			 public static string InternetFile = @"InternetFile";
			 public static string RFDate = @"RFDate";
			
		}
		#endregion
		
		#region Shared Methods

		/// <summary>
		/// Creates and saves a new row from one argument per column, except OrderDetailID, which
		/// the database generates. The parameterless constructor applies defaults and marks the
		/// record new, so Save performs an insert. Every argument overwrites its default, including
		/// the nullable ones when null is passed.
		/// </summary>
		public static void Insert(int? varOrderID,int? varMediaTypeCode,int? varProductID,string varProductName,int? varProdVersionID,string varProdVersionName,decimal? varPrice,bool varShortVideo,string varShortVideoFile,bool varFullVideo,string varFullVideoFile,string varPressFile,string varOutDoorFile,string varRadioFile,string varCableFile,DateTime varDateAdded,DateTime varDateModified,string varInternetFile,DateTime? varRFDate)
		{
			OrderDetail item = new OrderDetail();
			
			item.OrderID = varOrderID;
			
			item.MediaTypeCode = varMediaTypeCode;
			
			item.ProductID = varProductID;
			
			item.ProductName = varProductName;
			
			item.ProdVersionID = varProdVersionID;
			
			item.ProdVersionName = varProdVersionName;
			
			item.Price = varPrice;
			
			item.ShortVideo = varShortVideo;
			
			item.ShortVideoFile = varShortVideoFile;
			
			item.FullVideo = varFullVideo;
			
			item.FullVideoFile = varFullVideoFile;
			
			item.PressFile = varPressFile;
			
			item.OutDoorFile = varOutDoorFile;
			
			item.RadioFile = varRadioFile;
			
			item.CableFile = varCableFile;
			
			item.DateAdded = varDateAdded;
			
			item.DateModified = varDateModified;
			
			item.InternetFile = varInternetFile;
			
			item.RFDate = varRFDate;
			
			// Inside a web request the save is attributed to the signed-in user's name. Outside
			// one, such as in a service or test, the current thread principal's name is used
			// instead.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}

		/// <summary>
		/// Overwrites an existing row without loading it first. A fresh instance gets all 20
		/// values, including the key, so any column passed as null or left at its default is
		/// written that way too. The row to change is chosen only by varOrderDetailID.
		/// </summary>
		public static void Update(int varOrderDetailID,int? varOrderID,int? varMediaTypeCode,int? varProductID,string varProductName,int? varProdVersionID,string varProdVersionName,decimal? varPrice,bool varShortVideo,string varShortVideoFile,bool varFullVideo,string varFullVideoFile,string varPressFile,string varOutDoorFile,string varRadioFile,string varCableFile,DateTime varDateAdded,DateTime varDateModified,string varInternetFile,DateTime? varRFDate)
		{
			OrderDetail item = new OrderDetail();
			
				item.OrderDetailID = varOrderDetailID;
			
				item.OrderID = varOrderID;
			
				item.MediaTypeCode = varMediaTypeCode;
			
				item.ProductID = varProductID;
			
				item.ProductName = varProductName;
			
				item.ProdVersionID = varProdVersionID;
			
				item.ProdVersionName = varProdVersionName;
			
				item.Price = varPrice;
			
				item.ShortVideo = varShortVideo;
			
				item.ShortVideoFile = varShortVideoFile;
			
				item.FullVideo = varFullVideo;
			
				item.FullVideoFile = varFullVideoFile;
			
				item.PressFile = varPressFile;
			
				item.OutDoorFile = varOutDoorFile;
			
				item.RadioFile = varRadioFile;
			
				item.CableFile = varCableFile;
			
				item.DateAdded = varDateAdded;
			
				item.DateModified = varDateModified;
			
				item.InternetFile = varInternetFile;
			
				item.RFDate = varRFDate;
			
			// The constructor marked this record as new. Clearing the flag makes Save update the
			// row whose key was just set, instead of inserting a new one.
			item.IsNew = false;
			// The same choice of user name as in Insert: the web user when an HTTP context exists,
			// otherwise the thread principal.
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
	
		#endregion
	}
}
