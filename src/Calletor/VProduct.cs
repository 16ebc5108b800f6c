/*
 * A read-only SubSonic record that maps rows of the vProduct view in the "Calletor" data service
 * onto typed properties. Every constructor and the Schema accessor run SetSQLProps, which builds
 * the fifteen-column schema lazily and registers it with the provider under "vProduct". A
 * constructor then either marks a blank record as new or loads one by key or by a column and
 * value. Properties read and write base column storage by column name. The Columns struct supplies
 * those names for queries, and the DateAdded_* columns appear as properties without underscores.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is a Read-only wrapper class for the vProduct view.
	/// </summary>
    [Serializable]
	public class VProduct : ReadOnlyRecord<VProduct>, IReadOnlyRecord
	{
	    #region Default Settings
	    /// <summary>
	    /// Must run before any column access. Each constructor calls it first, so a record never
	    /// reads values against a missing schema.
	    /// </summary>
	    protected static void SetSQLProps() 
	    {
	        GetTableSchema();
	    }
	    #endregion

	    #region Schema Accessor
	    public static TableSchema.Table Schema
	    {
	        get
	        {
	            // The first access builds the schema; later calls return the cached BaseSchema
	            // without rebuilding it.
	            if (BaseSchema == null)
	            {
	                SetSQLProps();
	            }
	            return BaseSchema;
	        }
	    }

	    private static void GetTableSchema() 
	    {
	        // The body runs only while the base class reports the schema uninitialized. Repeated
	        // construction therefore neither duplicates the columns nor registers the schema with
	        // the provider a second time.
	        if (!IsSchemaInitialized)
	        {
	            // Schema is bound to the "Calletor" data service and typed as a view, which is why
	            // the class derives from ReadOnlyRecord rather than a saveable record.
	            TableSchema.Table schema = new TableSchema.Table("vProduct", TableType.View, DataService.GetInstance("Calletor"));
	            schema.Columns = new TableSchema.TableColumnCollection();
	            schema.SchemaName = "dbo";

	            // MaxLength is 0 for every non-string column. The AnsiString columns carry 255, or
	            // 5 for MediaType. IDs, codes, DateAdded and DateModified are non-nullable,
	            // matching their non-nullable property types.
	            AddColumn(schema, "BrandID", DbType.Int32, 0, false);
	            AddColumn(schema, "BrandCode", DbType.Int32, 0, false);
	            AddColumn(schema, "BrandName", DbType.AnsiString, 255, true);
	            AddColumn(schema, "ProductID", DbType.Int32, 0, false);
	            AddColumn(schema, "ProductCode", DbType.Int32, 0, false);
	            AddColumn(schema, "ProductName", DbType.AnsiString, 255, true);
	            AddColumn(schema, "MediaType", DbType.AnsiString, 5, true);
	            AddColumn(schema, "DateAdded", DbType.DateTime, 0, false);
	            AddColumn(schema, "DateModified", DbType.DateTime, 0, false);
	            // These six per-media date columns are the only nullable dates, which is why their
	            // properties use DateTime?.
	            AddColumn(schema, "DateAdded_TV", DbType.DateTime, 0, true);
	            AddColumn(schema, "DateAdded_RD", DbType.DateTime, 0, true);
	            AddColumn(schema, "DateAdded_CB", DbType.DateTime, 0, true);
	            AddColumn(schema, "DateAdded_PR", DbType.DateTime, 0, true);
	            AddColumn(schema, "DateAdded_OD", DbType.DateTime, 0, true);
	            AddColumn(schema, "DateAdded_NS", DbType.DateTime, 0, true);

	            // BaseSchema is set before the provider registration, so the Schema getter sees
	            // the finished table even if the registration call throws.
	            BaseSchema = schema;
	            DataService.Providers["Calletor"].AddSchema("vProduct", schema);
	        }
	    }

	    /// <summary>
	    /// Only the name, type, length and nullability vary between columns. Every column is marked
	    /// as not a key, not auto-increment, not a foreign key and not read-only.
	    /// </summary>
	    private static void AddColumn(TableSchema.Table schema, string columnName, DbType dataType, int maxLength, bool isNullable)
	    {
	        TableSchema.TableColumn column = new TableSchema.TableColumn(schema);
	        column.ColumnName = columnName;
	        column.DataType = dataType;
	        column.MaxLength = maxLength;
	        column.AutoIncrement = false;
	        column.IsNullable = isNullable;
	        column.IsPrimaryKey = false;
	        column.IsForeignKey = false;
	        column.IsReadOnly = false;
	        schema.Columns.Add(column);
	    }
	    #endregion

	    #region Query Accessor
	    public static Query CreateQuery()
	    {
	        // Going through Schema rather than BaseSchema means a query created before any record
	        // exists still triggers the lazy schema build.
	        return new Query(Schema);
	    }
	    #endregion

	    #region .ctors
	    public VProduct()
	    {
	        SetSQLProps();
	        // Applies the base class's defaults before MarkNew, so the record starts as a new row
	        // with default values.
	        SetDefaults();
	        MarkNew();
	    }

	    public VProduct(bool useDatabaseDefaults)
	    {
	        SetSQLProps();
	        // When the flag is false, no defaults are applied at all and the record is only marked
	        // new.
	        if (useDatabaseDefaults)
	        {
	            ForceDefaults();
	        }
	        MarkNew();
	    }

	    public VProduct(object keyID)
	    {
	        SetSQLProps();
	        LoadByKey(keyID);
	    }

	    public VProduct(string columnName, object columnValue)
	    {
	        SetSQLProps();
	        // columnName is a view column name, so values from the Columns struct fit here, e.g.
	        // Columns.ProductName.
	        LoadByParam(columnName, columnValue);
	    }
	    #endregion

	    #region Props
	    [XmlAttribute("BrandID")]
	    [Bindable(true)]
	    public int BrandID 
	    {
	        // The getters convert through GetColumnValue<T>. The non-nullable types here match the
	        // columns declared non-nullable in GetTableSchema.
	        get { return GetColumnValue<int>("BrandID"); }
	        set { SetColumnValue("BrandID", value); }
	    }

	    [XmlAttribute("BrandCode")]
	    [Bindable(true)]
	    public int BrandCode 
	    {
	        get { return GetColumnValue<int>("BrandCode"); }
	        set { SetColumnValue("BrandCode", value); }
	    }

	    [XmlAttribute("BrandName")]
	    [Bindable(true)]
	    public string BrandName 
	    {
	        get { return GetColumnValue<string>("BrandName"); }
	        set { SetColumnValue("BrandName", value); }
	    }

	    [XmlAttribute("ProductID")]
	    [Bindable(true)]
	    public int ProductID 
	    {
	        get { return GetColumnValue<int>("ProductID"); }
	        set { SetColumnValue("ProductID", value); }
	    }

	    [XmlAttribute("ProductCode")]
	    [Bindable(true)]
	    public int ProductCode 
	    {
	        get { return GetColumnValue<int>("ProductCode"); }
	        set { SetColumnValue("ProductCode", value); }
	    }

	    [XmlAttribute("ProductName")]
	    [Bindable(true)]
	    public string ProductName 
	    {
	        get { return GetColumnValue<string>("ProductName"); }
	        set { SetColumnValue("ProductName", value); }
	    }

	    [XmlAttribute("MediaType")]
	    [Bindable(true)]
	    public string MediaType 
	    {
	        get { return GetColumnValue<string>("MediaType"); }
	        set { SetColumnValue("MediaType", value); }
	    }

	    [XmlAttribute("DateAdded")]
	    [Bindable(true)]
	    public DateTime DateAdded 
	    {
	        get { return GetColumnValue<DateTime>("DateAdded"); }
	        set { SetColumnValue("DateAdded", value); }
	    }

	    [XmlAttribute("DateModified")]
	    [Bindable(true)]
	    public DateTime DateModified 
	    {
	        get { return GetColumnValue<DateTime>("DateModified"); }
	        set { SetColumnValue("DateModified", value); }
	    }

	    /// <summary>
	    /// The XML attribute and property use "DateAddedTv", while storage uses the column name
	    /// "DateAdded_TV". The same split applies to the five DateAdded properties below.
	    /// </summary>
	    [XmlAttribute("DateAddedTv")]
	    [Bindable(true)]
	    public DateTime? DateAddedTv 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_TV"); }
	        set { SetColumnValue("DateAdded_TV", value); }
	    }

	    [XmlAttribute("DateAddedRd")]
	    [Bindable(true)]
	    public DateTime? DateAddedRd 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_RD"); }
	        set { SetColumnValue("DateAdded_RD", value); }
	    }

	    [XmlAttribute("DateAddedCb")]
	    [Bindable(true)]
	    public DateTime? DateAddedCb 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_CB"); }
	        set { SetColumnValue("DateAdded_CB", value); }
	    }

	    [XmlAttribute("DateAddedPr")]
	    [Bindable(true)]
	    public DateTime? DateAddedPr 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_PR"); }
	        set { SetColumnValue("DateAdded_PR", value); }
	    }

	    [XmlAttribute("DateAddedOd")]
	    [Bindable(true)]
	    public DateTime? DateAddedOd 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_OD"); }
	        set { SetColumnValue("DateAdded_OD", value); }
	    }

	    [XmlAttribute("DateAddedNs")]
	    [Bindable(true)]
	    public DateTime? DateAddedNs 
	    {
	        get { return GetColumnValue<DateTime?>("DateAdded_NS"); }
	        set { SetColumnValue("DateAdded_NS", value); }
	    }
	    #endregion

	    #region Columns Struct
	    /// <summary>
	    /// These fields hold database column names, not property names. For example,
	    /// Columns.DateAddedTv yields "DateAdded_TV", the string to pass to queries or to the
	    /// (columnName, columnValue) constructor.
	    /// </summary>
	    public struct Columns
	    {
	        public static string BrandID = @"BrandID";
	        public static string BrandCode = @"BrandCode";
	        public static string BrandName = @"BrandName";
	        public static string ProductID = @"ProductID";
	        public static string ProductCode = @"ProductCode";
	        public static string ProductName = @"ProductName";
	        public static string MediaType = @"MediaType";
	        public static string DateAdded = @"DateAdded";
	        public static string DateModified = @"DateModified";
	        public static string DateAddedTv = @"DateAdded_TV";
	        public static string DateAddedRd = @"DateAdded_RD";
	        public static string DateAddedCb = @"DateAdded_CB";
	        public static string DateAddedPr = @"DateAdded_PR";
	        public static string DateAddedOd = @"DateAdded_OD";
	        public static string DateAddedNs = @"DateAdded_NS";
	    }
	    #endregion

	    #region IAbstractRecord Members
	    /// <summary>
	    /// Hides the base generic accessor with a public one that forwards unchanged, so callers
	    /// can read any column by name with a chosen type.
	    /// </summary>
	    public new CT GetColumnValue<CT>(string columnName)
	    {
	        return base.GetColumnValue<CT>(columnName);
	    }

	    /// <summary>
	    /// The untyped overload asks the base for object, returning the stored value without
	    /// conversion to a specific type.
	    /// </summary>
	    public object GetColumnValue(string columnName)
	    {
	        return base.GetColumnValue<object>(columnName);
	    }
	    #endregion
	}
}
