/*
 * Exposes rows of the vNewsLog view, reached through the Calletor data provider, as a SubSonic
 * read-only record with one typed property per column. Every constructor and the Schema getter
 * call SetSQLProps, which runs GetTableSchema; that method builds the 35-column table description
 * only while IsSchemaInitialized is false, stores it in the shared BaseSchema and registers it
 * with the provider. Each property then gets and sets its value by column name through
 * GetColumnValue and SetColumnValue, and CreateQuery starts a Query over the same schema. The name
 * strings in the schema, the properties and the Columns struct therefore have to stay identical.
 */
namespace Calletor{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Web.UI.WebControls;
    using System.Data.SqlClient;
    using SubSonic;
    using SubSonic.Utilities;
    /// <summary>
    /// This is Read-only wrapper class for the vNewsLog view.
    /// </summary>
    [Serializable]
    public class VNewsLog : ReadOnlyRecord<VNewsLog>, IReadOnlyRecord
    {
        /// <summary>
        /// Called first by every constructor, and by Schema when BaseSchema is null. It only
        /// forwards to GetTableSchema, so repeated calls rely on the IsSchemaInitialized guard in
        /// that method to skip rebuilding the column list.
        /// </summary>
        protected static void SetSQLProps() 
        {
            GetTableSchema();
        }

        #region Schema Definition

        /// <summary>
        /// Static entry point to the view's column description. It builds the schema on first use,
        /// so callers such as CreateQuery can read it before any VNewsLog instance exists.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                // A null BaseSchema means no schema has been stored yet. After SetSQLProps runs,
                // it holds the table built in GetTableSchema, and later reads go straight to the
                // return.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
        
        /// <summary>
        /// Builds the view description one column at a time. Each block follows the same pattern:
        /// it sets the name, DbType and MaxLength, then AutoIncrement, IsNullable, IsPrimaryKey,
        /// IsForeignKey and IsReadOnly. Besides the name, only DataType, MaxLength and IsNullable
        /// differ between columns; the other four flags are false for all 35. To add a column, copy
        /// one block and add a property and a Columns field that use the same name string.
        /// </summary>
        private static void GetTableSchema() 
        {
            // When the schema is already initialized the whole body is skipped. The existing
            // BaseSchema and the provider registration are then left as they are.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vNewsLog", TableType.View, DataService.GetInstance("Calletor"));
                // A fresh column collection is attached before any Add call. The order of the Add
                // calls below is the order the columns take in this collection.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Owner schema of the view. It is kept alongside the view name vNewsLog and the
                // TableType.View given to the constructor call above.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarNewsLogID = new TableSchema.TableColumn(schema);
                // NewsLogID is one of only four non-nullable columns, with RFDate, DateAdded and
                // DateModified. Their properties use plain int and DateTime, while every other
                // column maps to a nullable value type or to string.
                colvarNewsLogID.ColumnName = "NewsLogID";
                colvarNewsLogID.DataType = DbType.Int32;
                // MaxLength stays 0 for every non-text column. Only the AnsiString columns carry a
                // limit, ranging from 50 to 500.
                colvarNewsLogID.MaxLength = 0;
                colvarNewsLogID.AutoIncrement = false;
                colvarNewsLogID.IsNullable = false;
                // No column in this view is flagged as a primary key, NewsLogID included.
                colvarNewsLogID.IsPrimaryKey = false;
                colvarNewsLogID.IsForeignKey = false;
                colvarNewsLogID.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsLogID);
                
                TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
                colvarCountryID.ColumnName = "CountryID";
                // DbType.Byte is used for CountryID, MediaTypeCode and NewsTypeCode. Those map to
                // byte? properties, so their values are limited to 0 through 255.
                colvarCountryID.DataType = DbType.Byte;
                colvarCountryID.MaxLength = 0;
                colvarCountryID.AutoIncrement = false;
                // Nullable here, which is why the CountryID property is byte? rather than byte.
                colvarCountryID.IsNullable = true;
                colvarCountryID.IsPrimaryKey = false;
                colvarCountryID.IsForeignKey = false;
                colvarCountryID.IsReadOnly = false;
                
                schema.Columns.Add(colvarCountryID);
                
                TableSchema.TableColumn colvarRFDate = new TableSchema.TableColumn(schema);
                colvarRFDate.ColumnName = "RFDate";
                colvarRFDate.DataType = DbType.DateTime;
                colvarRFDate.MaxLength = 0;
                colvarRFDate.AutoIncrement = false;
                // Not nullable, so the RFDate property below is a plain DateTime rather than
                // DateTime?.
                colvarRFDate.IsNullable = false;
                colvarRFDate.IsPrimaryKey = false;
                colvarRFDate.IsForeignKey = false;
                colvarRFDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarRFDate);
                
                TableSchema.TableColumn colvarMediaTypeCode = new TableSchema.TableColumn(schema);
                colvarMediaTypeCode.ColumnName = "MediaTypeCode";
                colvarMediaTypeCode.DataType = DbType.Byte;
                colvarMediaTypeCode.MaxLength = 0;
                colvarMediaTypeCode.AutoIncrement = false;
                colvarMediaTypeCode.IsNullable = true;
                colvarMediaTypeCode.IsPrimaryKey = false;
                colvarMediaTypeCode.IsForeignKey = false;
                colvarMediaTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeCode);
                
                TableSchema.TableColumn colvarMediaCode = new TableSchema.TableColumn(schema);
                colvarMediaCode.ColumnName = "MediaCode";
                // Int32 columns that allow nulls, such as MediaCode, map to int? properties. The
                // same pairing holds for every nullable Int32 column in this method.
                colvarMediaCode.DataType = DbType.Int32;
                colvarMediaCode.MaxLength = 0;
                colvarMediaCode.AutoIncrement = false;
                colvarMediaCode.IsNullable = true;
                colvarMediaCode.IsPrimaryKey = false;
                colvarMediaCode.IsForeignKey = false;
                colvarMediaCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaCode);
                
                TableSchema.TableColumn colvarNewsTitle = new TableSchema.TableColumn(schema);
                colvarNewsTitle.ColumnName = "NewsTitle";
                // AnsiString marks non-Unicode text. MaxLength 300 is the limit for NewsTitle, and
                // NewsLink and SectionName use the same limit.
                colvarNewsTitle.DataType = DbType.AnsiString;
                colvarNewsTitle.MaxLength = 300;
                colvarNewsTitle.AutoIncrement = false;
                colvarNewsTitle.IsNullable = true;
                colvarNewsTitle.IsPrimaryKey = false;
                colvarNewsTitle.IsForeignKey = false;
                colvarNewsTitle.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsTitle);
                
                TableSchema.TableColumn colvarNewsTypeCode = new TableSchema.TableColumn(schema);
                colvarNewsTypeCode.ColumnName = "NewsTypeCode";
                colvarNewsTypeCode.DataType = DbType.Byte;
                colvarNewsTypeCode.MaxLength = 0;
                colvarNewsTypeCode.AutoIncrement = false;
                colvarNewsTypeCode.IsNullable = true;
                colvarNewsTypeCode.IsPrimaryKey = false;
                colvarNewsTypeCode.IsForeignKey = false;
                colvarNewsTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsTypeCode);
                
                TableSchema.TableColumn colvarNewsTypeName = new TableSchema.TableColumn(schema);
                colvarNewsTypeName.ColumnName = "NewsTypeName";
                colvarNewsTypeName.DataType = DbType.AnsiString;
                // NewsTypeName and NewsMediaType both allow up to 100 characters.
                colvarNewsTypeName.MaxLength = 100;
                colvarNewsTypeName.AutoIncrement = false;
                colvarNewsTypeName.IsNullable = true;
                colvarNewsTypeName.IsPrimaryKey = false;
                colvarNewsTypeName.IsForeignKey = false;
                colvarNewsTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsTypeName);
                
                TableSchema.TableColumn colvarPageNumber = new TableSchema.TableColumn(schema);
                colvarPageNumber.ColumnName = "PageNumber";
                colvarPageNumber.DataType = DbType.Int32;
                colvarPageNumber.MaxLength = 0;
                colvarPageNumber.AutoIncrement = false;
                colvarPageNumber.IsNullable = true;
                colvarPageNumber.IsPrimaryKey = false;
                colvarPageNumber.IsForeignKey = false;
                colvarPageNumber.IsReadOnly = false;
                
                schema.Columns.Add(colvarPageNumber);
                
                TableSchema.TableColumn colvarColumnSize = new TableSchema.TableColumn(schema);
                colvarColumnSize.ColumnName = "ColumnSize";
                colvarColumnSize.DataType = DbType.Int32;
                colvarColumnSize.MaxLength = 0;
                colvarColumnSize.AutoIncrement = false;
                colvarColumnSize.IsNullable = true;
                colvarColumnSize.IsPrimaryKey = false;
                colvarColumnSize.IsForeignKey = false;
                colvarColumnSize.IsReadOnly = false;
                
                schema.Columns.Add(colvarColumnSize);
                
                TableSchema.TableColumn colvarInchesSize = new TableSchema.TableColumn(schema);
                colvarInchesSize.ColumnName = "InchesSize";
                colvarInchesSize.DataType = DbType.Int32;
                colvarInchesSize.MaxLength = 0;
                colvarInchesSize.AutoIncrement = false;
                colvarInchesSize.IsNullable = true;
                colvarInchesSize.IsPrimaryKey = false;
                colvarInchesSize.IsForeignKey = false;
                colvarInchesSize.IsReadOnly = false;
                
                schema.Columns.Add(colvarInchesSize);
                
                TableSchema.TableColumn colvarRealCost = new TableSchema.TableColumn(schema);
                colvarRealCost.ColumnName = "RealCost";
                // DbType.Currency is the only money type in the schema. It maps to the decimal?
                // RealCost property.
                colvarRealCost.DataType = DbType.Currency;
                colvarRealCost.MaxLength = 0;
                colvarRealCost.AutoIncrement = false;
                colvarRealCost.IsNullable = true;
                colvarRealCost.IsPrimaryKey = false;
                colvarRealCost.IsForeignKey = false;
                colvarRealCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarRealCost);
                
                TableSchema.TableColumn colvarSectionCode = new TableSchema.TableColumn(schema);
                // SectionCode and SectionName are two independent columns. The same is true of the
                // code and name pairs for news type, sector, subsector, media type, category and
                // product, and of MediaCode and MediaName. Nothing in this class ties the two
                // values of a pair together.
                colvarSectionCode.ColumnName = "SectionCode";
                colvarSectionCode.DataType = DbType.Int32;
                colvarSectionCode.MaxLength = 0;
                colvarSectionCode.AutoIncrement = false;
                colvarSectionCode.IsNullable = true;
                colvarSectionCode.IsPrimaryKey = false;
                colvarSectionCode.IsForeignKey = false;
                colvarSectionCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectionCode);
                
                TableSchema.TableColumn colvarProductID = new TableSchema.TableColumn(schema);
                // ProductID here and ProductCode further down are distinct Int32 columns.
                // CategoryID and CategoryCode, SectorID and SectorCode, and SubSectorID and
                // SubSectorCode are also separate, so a filter must use the exact name it means.
                colvarProductID.ColumnName = "ProductID";
                colvarProductID.DataType = DbType.Int32;
                colvarProductID.MaxLength = 0;
                colvarProductID.AutoIncrement = false;
                colvarProductID.IsNullable = true;
                colvarProductID.IsPrimaryKey = false;
                colvarProductID.IsForeignKey = false;
                colvarProductID.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarCategoryID);
                
                TableSchema.TableColumn colvarSubSectorID = new TableSchema.TableColumn(schema);
                colvarSubSectorID.ColumnName = "SubSectorID";
                colvarSubSectorID.DataType = DbType.Int32;
                colvarSubSectorID.MaxLength = 0;
                colvarSubSectorID.AutoIncrement = false;
                colvarSubSectorID.IsNullable = true;
                colvarSubSectorID.IsPrimaryKey = false;
                colvarSubSectorID.IsForeignKey = false;
                colvarSubSectorID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorID);
                
                TableSchema.TableColumn colvarSectorID = new TableSchema.TableColumn(schema);
                colvarSectorID.ColumnName = "SectorID";
                colvarSectorID.DataType = DbType.Int32;
                colvarSectorID.MaxLength = 0;
                colvarSectorID.AutoIncrement = false;
                colvarSectorID.IsNullable = true;
                colvarSectorID.IsPrimaryKey = false;
                colvarSectorID.IsForeignKey = false;
                colvarSectorID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorID);
                
                TableSchema.TableColumn colvarNewsLink = new TableSchema.TableColumn(schema);
                colvarNewsLink.ColumnName = "NewsLink";
                colvarNewsLink.DataType = DbType.AnsiString;
                colvarNewsLink.MaxLength = 300;
                colvarNewsLink.AutoIncrement = false;
                colvarNewsLink.IsNullable = true;
                colvarNewsLink.IsPrimaryKey = false;
                colvarNewsLink.IsForeignKey = false;
                colvarNewsLink.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsLink);
                
                TableSchema.TableColumn colvarNewsMediaType = new TableSchema.TableColumn(schema);
                colvarNewsMediaType.ColumnName = "NewsMediaType";
                colvarNewsMediaType.DataType = DbType.AnsiString;
                colvarNewsMediaType.MaxLength = 100;
                colvarNewsMediaType.AutoIncrement = false;
                colvarNewsMediaType.IsNullable = true;
                colvarNewsMediaType.IsPrimaryKey = false;
                colvarNewsMediaType.IsForeignKey = false;
                colvarNewsMediaType.IsReadOnly = false;
                
                schema.Columns.Add(colvarNewsMediaType);
                
                TableSchema.TableColumn colvarCropPicture = new TableSchema.TableColumn(schema);
                colvarCropPicture.ColumnName = "CropPicture";
                colvarCropPicture.DataType = DbType.AnsiString;
                // CropPicture allows up to 50 characters. FullPagePicture, PDFName and
                // MediaTypeName use the same 50-character limit.
                colvarCropPicture.MaxLength = 50;
                colvarCropPicture.AutoIncrement = false;
                colvarCropPicture.IsNullable = true;
                colvarCropPicture.IsPrimaryKey = false;
                colvarCropPicture.IsForeignKey = false;
                colvarCropPicture.IsReadOnly = false;
                
                schema.Columns.Add(colvarCropPicture);
                
                TableSchema.TableColumn colvarFullPagePicture = new TableSchema.TableColumn(schema);
                colvarFullPagePicture.ColumnName = "FullPagePicture";
                colvarFullPagePicture.DataType = DbType.AnsiString;
                colvarFullPagePicture.MaxLength = 50;
                colvarFullPagePicture.AutoIncrement = false;
                colvarFullPagePicture.IsNullable = true;
                colvarFullPagePicture.IsPrimaryKey = false;
                colvarFullPagePicture.IsForeignKey = false;
                colvarFullPagePicture.IsReadOnly = false;
                
                schema.Columns.Add(colvarFullPagePicture);
                
                TableSchema.TableColumn colvarPDFName = new TableSchema.TableColumn(schema);
                colvarPDFName.ColumnName = "PDFName";
                colvarPDFName.DataType = DbType.AnsiString;
                colvarPDFName.MaxLength = 50;
                colvarPDFName.AutoIncrement = false;
                colvarPDFName.IsNullable = true;
                colvarPDFName.IsPrimaryKey = false;
                colvarPDFName.IsForeignKey = false;
                colvarPDFName.IsReadOnly = false;
                
                schema.Columns.Add(colvarPDFName);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                // DateAdded, like DateModified below, cannot be null and maps to a plain DateTime
                // property.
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
                
                TableSchema.TableColumn colvarSectorCode = new TableSchema.TableColumn(schema);
                colvarSectorCode.ColumnName = "SectorCode";
                colvarSectorCode.DataType = DbType.Int32;
                colvarSectorCode.MaxLength = 0;
                colvarSectorCode.AutoIncrement = false;
                colvarSectorCode.IsNullable = true;
                colvarSectorCode.IsPrimaryKey = false;
                colvarSectorCode.IsForeignKey = false;
                colvarSectorCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorCode);
                
                TableSchema.TableColumn colvarSectorName = new TableSchema.TableColumn(schema);
                colvarSectorName.ColumnName = "SectorName";
                colvarSectorName.DataType = DbType.AnsiString;
                // SectorName and SubSectorName have the largest text limit in the view, 500
                // characters.
                colvarSectorName.MaxLength = 500;
                colvarSectorName.AutoIncrement = false;
                colvarSectorName.IsNullable = true;
                colvarSectorName.IsPrimaryKey = false;
                colvarSectorName.IsForeignKey = false;
                colvarSectorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorName);
                
                TableSchema.TableColumn colvarSubSectorCode = new TableSchema.TableColumn(schema);
                colvarSubSectorCode.ColumnName = "SubSectorCode";
                colvarSubSectorCode.DataType = DbType.Int32;
                colvarSubSectorCode.MaxLength = 0;
                colvarSubSectorCode.AutoIncrement = false;
                colvarSubSectorCode.IsNullable = true;
                colvarSubSectorCode.IsPrimaryKey = false;
                colvarSubSectorCode.IsForeignKey = false;
                colvarSubSectorCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorCode);
                
                TableSchema.TableColumn colvarSubSectorName = new TableSchema.TableColumn(schema);
                colvarSubSectorName.ColumnName = "SubSectorName";
                colvarSubSectorName.DataType = DbType.AnsiString;
                colvarSubSectorName.MaxLength = 500;
                colvarSubSectorName.AutoIncrement = false;
                colvarSubSectorName.IsNullable = true;
                colvarSubSectorName.IsPrimaryKey = false;
                colvarSubSectorName.IsForeignKey = false;
                colvarSubSectorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSectorName);
                
                TableSchema.TableColumn colvarMediaName = new TableSchema.TableColumn(schema);
                colvarMediaName.ColumnName = "MediaName";
                colvarMediaName.DataType = DbType.AnsiString;
                // MediaName allows up to 255 characters. CategoryName and ProductName use the same
                // limit.
                colvarMediaName.MaxLength = 255;
                colvarMediaName.AutoIncrement = false;
                colvarMediaName.IsNullable = true;
                colvarMediaName.IsPrimaryKey = false;
                colvarMediaName.IsForeignKey = false;
                colvarMediaName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaName);
                
                TableSchema.TableColumn colvarMediaTypeName = new TableSchema.TableColumn(schema);
                colvarMediaTypeName.ColumnName = "MediaTypeName";
                colvarMediaTypeName.DataType = DbType.AnsiString;
                colvarMediaTypeName.MaxLength = 50;
                colvarMediaTypeName.AutoIncrement = false;
                colvarMediaTypeName.IsNullable = true;
                colvarMediaTypeName.IsPrimaryKey = false;
                colvarMediaTypeName.IsForeignKey = false;
                colvarMediaTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeName);
                
                TableSchema.TableColumn colvarCategoryCode = new TableSchema.TableColumn(schema);
                colvarCategoryCode.ColumnName = "CategoryCode";
                colvarCategoryCode.DataType = DbType.Int32;
                colvarCategoryCode.MaxLength = 0;
                colvarCategoryCode.AutoIncrement = false;
                colvarCategoryCode.IsNullable = true;
                colvarCategoryCode.IsPrimaryKey = false;
                colvarCategoryCode.IsForeignKey = false;
                colvarCategoryCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarCategoryCode);
                
                TableSchema.TableColumn colvarCategoryName = new TableSchema.TableColumn(schema);
                colvarCategoryName.ColumnName = "CategoryName";
                colvarCategoryName.DataType = DbType.AnsiString;
                colvarCategoryName.MaxLength = 255;
                colvarCategoryName.AutoIncrement = false;
                colvarCategoryName.IsNullable = true;
                colvarCategoryName.IsPrimaryKey = false;
                colvarCategoryName.IsForeignKey = false;
                colvarCategoryName.IsReadOnly = false;
                
                schema.Columns.Add(colvarCategoryName);
                
                TableSchema.TableColumn colvarSectionName = new TableSchema.TableColumn(schema);
                colvarSectionName.ColumnName = "SectionName";
                colvarSectionName.DataType = DbType.AnsiString;
                colvarSectionName.MaxLength = 300;
                colvarSectionName.AutoIncrement = false;
                colvarSectionName.IsNullable = true;
                colvarSectionName.IsPrimaryKey = false;
                colvarSectionName.IsForeignKey = false;
                colvarSectionName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectionName);
                
                TableSchema.TableColumn colvarProductCode = new TableSchema.TableColumn(schema);
                colvarProductCode.ColumnName = "ProductCode";
                colvarProductCode.DataType = DbType.Int32;
                colvarProductCode.MaxLength = 0;
                colvarProductCode.AutoIncrement = false;
                colvarProductCode.IsNullable = true;
                colvarProductCode.IsPrimaryKey = false;
                colvarProductCode.IsForeignKey = false;
                colvarProductCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarProductCode);
                
                TableSchema.TableColumn colvarProductName = new TableSchema.TableColumn(schema);
                colvarProductName.ColumnName = "ProductName";
                colvarProductName.DataType = DbType.AnsiString;
                colvarProductName.MaxLength = 255;
                colvarProductName.AutoIncrement = false;
                colvarProductName.IsNullable = true;
                colvarProductName.IsPrimaryKey = false;
                colvarProductName.IsForeignKey = false;
                colvarProductName.IsReadOnly = false;
                
                schema.Columns.Add(colvarProductName);
                
                
                // BaseSchema is set only after every column has been added. A reader that sees it
                // non-null through the Schema property therefore always gets the full column list.
                // The next step registers the schema with the "Calletor" provider, so queries
                // built by name can find it.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vNewsLog",schema);
            }
        }
        #endregion
        
        #region Query Accessor
        /// <summary>
        /// Goes through the Schema property, so calling it also builds and registers the schema if
        /// that has not happened yet. Each call returns a new Query bound to the shared schema.
        /// </summary>
        public static Query CreateQuery()
        {
            return new Query(Schema);
        }
        #endregion
        
        #region .ctors
        /// <summary>
        /// Creates an empty record meant to be filled in by the caller.
        /// </summary>
        public VNewsLog()
        {
            // SetSQLProps runs first in every constructor, so the column list exists before the
            // base-class calls that follow.
            SetSQLProps();
            // The parameterless constructor always applies SetDefaults. The bool overload below
            // instead chooses between ForceDefaults and no default step at all.
            SetDefaults();
            // Flags the record as new rather than loaded. The two loading constructors below do
            // not call this.
            MarkNew();
        }
        
        /// <summary>
        /// With true, ForceDefaults is applied; with false, no default step runs. Both paths still
        /// end in MarkNew.
        /// </summary>
        public VNewsLog(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
            {
                ForceDefaults();
            }
            MarkNew();
        }
        
        /// <summary>
        /// Loads the row whose key matches keyID through LoadByKey. No column in the schema above
        /// is marked as a primary key.
        /// </summary>
        public VNewsLog(object keyID)
        {
            SetSQLProps();
            LoadByKey(keyID);
        }
        
        /// <summary>
        /// Loads the row where columnName equals columnValue. The name must match a schema column
        /// name exactly, and the Columns struct fields provide those strings.
        /// </summary>
        public VNewsLog(string columnName, object columnValue)
        {
            SetSQLProps();
            // Unlike the parameterless constructors, this path calls neither SetDefaults nor
            // MarkNew.
            LoadByParam(columnName,columnValue);
        }
        #endregion
        
        #region Props
        
          
        /// <summary>
        /// Each property below follows the same pattern. The getter reads the column by its schema
        /// name through GetColumnValue with the property's own type, and the setter passes the
        /// value to SetColumnValue under the same name. XmlAttribute serializes the value as an XML
        /// attribute named after the column, and Bindable(true) marks it for data binding. Renaming
        /// a column means changing the schema block, both strings here and the Columns field
        /// together.
        /// </summary>
        [XmlAttribute("NewsLogID")]
        [Bindable(true)]
        public int NewsLogID 
	    {
		    get
		    {
			    // Read as int because the column is declared non-nullable Int32.
			    return GetColumnValue<int>("NewsLogID");
		    }
            set 
		    {
			    // Uses the same name string as the getter, so both sides address the same column.
			    SetColumnValue("NewsLogID", value);
            }
        }
	      
        [XmlAttribute("CountryID")]
        [Bindable(true)]
        public byte? CountryID 
	    {
		    get
		    {
			    // byte? follows from the nullable Byte column CountryID.
			    return GetColumnValue<byte?>("CountryID");
		    }
            set 
		    {
			    SetColumnValue("CountryID", value);
            }
        }
	      
        [XmlAttribute("RFDate")]
        [Bindable(true)]
        public DateTime RFDate 
	    {
		    get
		    {
			    // Read as a non-nullable DateTime, matching IsNullable false in the schema.
			    return GetColumnValue<DateTime>("RFDate");
		    }
            set 
		    {
			    SetColumnValue("RFDate", value);
            }
        }
	      
        [XmlAttribute("MediaTypeCode")]
        [Bindable(true)]
        public byte? MediaTypeCode 
	    {
		    get
		    {
			    // byte? for the nullable Byte column MediaTypeCode.
			    return GetColumnValue<byte?>("MediaTypeCode");
		    }
            set 
		    {
			    SetColumnValue("MediaTypeCode", value);
            }
        }
	      
        [XmlAttribute("MediaCode")]
        [Bindable(true)]
        public int? MediaCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("MediaCode");
		    }
            set 
		    {
			    SetColumnValue("MediaCode", value);
            }
        }
	      
        [XmlAttribute("NewsTitle")]
        [Bindable(true)]
        public string NewsTitle 
	    {
		    get
		    {
			    // Text columns are read as string. The AnsiString limit set in the schema is not
			    // checked by this property.
			    return GetColumnValue<string>("NewsTitle");
		    }
            set 
		    {
			    SetColumnValue("NewsTitle", value);
            }
        }
	      
        [XmlAttribute("NewsTypeCode")]
        [Bindable(true)]
        public byte? NewsTypeCode 
	    {
		    get
		    {
			    return GetColumnValue<byte?>("NewsTypeCode");
		    }
            set 
		    {
			    SetColumnValue("NewsTypeCode", value);
            }
        }
	      
        [XmlAttribute("NewsTypeName")]
        [Bindable(true)]
        public string NewsTypeName 
	    {
		    get
		    {
			    return GetColumnValue<string>("NewsTypeName");
		    }
            set 
		    {
			    SetColumnValue("NewsTypeName", value);
            }
        }
	      
        [XmlAttribute("PageNumber")]
        [Bindable(true)]
        public int? PageNumber 
	    {
		    get
		    {
			    // int? matches the nullable Int32 column PageNumber.
			    return GetColumnValue<int?>("PageNumber");
		    }
            set 
		    {
			    SetColumnValue("PageNumber", value);
            }
        }
	      
        [XmlAttribute("ColumnSize")]
        [Bindable(true)]
        public int? ColumnSize 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ColumnSize");
		    }
            set 
		    {
			    SetColumnValue("ColumnSize", value);
            }
        }
	      
        [XmlAttribute("InchesSize")]
        [Bindable(true)]
        public int? InchesSize 
	    {
		    get
		    {
			    return GetColumnValue<int?>("InchesSize");
		    }
            set 
		    {
			    SetColumnValue("InchesSize", value);
            }
        }
	      
        [XmlAttribute("RealCost")]
        [Bindable(true)]
        public decimal? RealCost 
	    {
		    get
		    {
			    // decimal? is the property type chosen for the Currency column.
			    return GetColumnValue<decimal?>("RealCost");
		    }
            set 
		    {
			    SetColumnValue("RealCost", value);
            }
        }
	      
        [XmlAttribute("SectionCode")]
        [Bindable(true)]
        public int? SectionCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SectionCode");
		    }
            set 
		    {
			    SetColumnValue("SectionCode", value);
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
	      
        [XmlAttribute("CategoryID")]
        [Bindable(true)]
        public int? CategoryID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("CategoryID");
		    }
            set 
		    {
			    SetColumnValue("CategoryID", value);
            }
        }
	      
        [XmlAttribute("SubSectorID")]
        [Bindable(true)]
        public int? SubSectorID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SubSectorID");
		    }
            set 
		    {
			    SetColumnValue("SubSectorID", value);
            }
        }
	      
        [XmlAttribute("SectorID")]
        [Bindable(true)]
        public int? SectorID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SectorID");
		    }
            set 
		    {
			    SetColumnValue("SectorID", value);
            }
        }
	      
        [XmlAttribute("NewsLink")]
        [Bindable(true)]
        public string NewsLink 
	    {
		    get
		    {
			    // String read of the 300-character NewsLink column.
			    return GetColumnValue<string>("NewsLink");
		    }
            set 
		    {
			    SetColumnValue("NewsLink", value);
            }
        }
	      
        [XmlAttribute("NewsMediaType")]
        [Bindable(true)]
        public string NewsMediaType 
	    {
		    get
		    {
			    return GetColumnValue<string>("NewsMediaType");
		    }
            set 
		    {
			    SetColumnValue("NewsMediaType", value);
            }
        }
	      
        [XmlAttribute("CropPicture")]
        [Bindable(true)]
        public string CropPicture 
	    {
		    get
		    {
			    return GetColumnValue<string>("CropPicture");
		    }
            set 
		    {
			    SetColumnValue("CropPicture", value);
            }
        }
	      
        [XmlAttribute("FullPagePicture")]
        [Bindable(true)]
        public string FullPagePicture 
	    {
		    get
		    {
			    return GetColumnValue<string>("FullPagePicture");
		    }
            set 
		    {
			    SetColumnValue("FullPagePicture", value);
            }
        }
	      
        [XmlAttribute("PDFName")]
        [Bindable(true)]
        public string PDFName 
	    {
		    get
		    {
			    return GetColumnValue<string>("PDFName");
		    }
            set 
		    {
			    SetColumnValue("PDFName", value);
            }
        }
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // DateAdded reads as a plain DateTime because the column is non-nullable.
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
			    // DateModified is also non-nullable and uses a plain DateTime.
			    return GetColumnValue<DateTime>("DateModified");
		    }
            set 
		    {
			    SetColumnValue("DateModified", value);
            }
        }
	      
        [XmlAttribute("SectorCode")]
        [Bindable(true)]
        public int? SectorCode 
	    {
		    get
		    {
			    // SectorCode is a separate column from SectorID, so reading one says nothing about
			    // the other.
			    return GetColumnValue<int?>("SectorCode");
		    }
            set 
		    {
			    SetColumnValue("SectorCode", value);
            }
        }
	      
        [XmlAttribute("SectorName")]
        [Bindable(true)]
        public string SectorName 
	    {
		    get
		    {
			    return GetColumnValue<string>("SectorName");
		    }
            set 
		    {
			    SetColumnValue("SectorName", value);
            }
        }
	      
        [XmlAttribute("SubSectorCode")]
        [Bindable(true)]
        public int? SubSectorCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SubSectorCode");
		    }
            set 
		    {
			    SetColumnValue("SubSectorCode", value);
            }
        }
	      
        [XmlAttribute("SubSectorName")]
        [Bindable(true)]
        public string SubSectorName 
	    {
		    get
		    {
			    return GetColumnValue<string>("SubSectorName");
		    }
            set 
		    {
			    SetColumnValue("SubSectorName", value);
            }
        }
	      
        [XmlAttribute("MediaName")]
        [Bindable(true)]
        public string MediaName 
	    {
		    get
		    {
			    return GetColumnValue<string>("MediaName");
		    }
            set 
		    {
			    SetColumnValue("MediaName", value);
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
	      
        [XmlAttribute("CategoryCode")]
        [Bindable(true)]
        public int? CategoryCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("CategoryCode");
		    }
            set 
		    {
			    SetColumnValue("CategoryCode", value);
            }
        }
	      
        [XmlAttribute("CategoryName")]
        [Bindable(true)]
        public string CategoryName 
	    {
		    get
		    {
			    return GetColumnValue<string>("CategoryName");
		    }
            set 
		    {
			    SetColumnValue("CategoryName", value);
            }
        }
	      
        [XmlAttribute("SectionName")]
        [Bindable(true)]
        public string SectionName 
	    {
		    get
		    {
			    return GetColumnValue<string>("SectionName");
		    }
            set 
		    {
			    SetColumnValue("SectionName", value);
            }
        }
	      
        [XmlAttribute("ProductCode")]
        [Bindable(true)]
        public int? ProductCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ProductCode");
		    }
            set 
		    {
			    SetColumnValue("ProductCode", value);
            }
        }
	      
        [XmlAttribute("ProductName")]
        [Bindable(true)]
        public string ProductName 
	    {
		    get
		    {
			    // ProductName is the last column in the schema and the last property in this list.
			    return GetColumnValue<string>("ProductName");
		    }
            set 
		    {
			    SetColumnValue("ProductName", value);
            }
        }
	    
	#endregion
        
        #region ' Dynamic methods '

        /// <summary>
        /// Returns the value of a column
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            // Redeclared with new and made public, so code outside the class can read any column
            // by name with a chosen type. It forwards unchanged to the base implementation, and
            // the property getters above call through this method.
            return base.GetColumnValue<CT>(columnName);
        }

        /// <summary>
        /// Returns the value of a column
        /// </summary>
        public new object GetColumnValue(string columnName)
        {
            // Untyped variant that forwards to the generic base read with object as the type.
            // Callers get the stored value boxed and must cast it themselves.
            return base.GetColumnValue<object>(columnName);
        }

        #endregion
        
#region Columns Struct
/// <summary>
/// Holds the column names of the view as static strings. Use them with LoadByParam, the
/// two-argument constructor or a Query, so that name typos are caught by the compiler instead of at
/// query time. Each value must equal the ColumnName set in GetTableSchema. The fields are static
/// but not readonly or const, so they can be reassigned at run time.
/// </summary>
public struct Columns
{
         /// <summary>
         /// Same string as the NewsLogID schema column and property.
         /// </summary>
         public static string NewsLogID = @"NewsLogID";
        
         public static string CountryID = @"CountryID";
        
         public static string RFDate = @"RFDate";
        
         public static string MediaTypeCode = @"MediaTypeCode";
        
         public static string MediaCode = @"MediaCode";
        
         public static string NewsTitle = @"NewsTitle";
        
         public static string NewsTypeCode = @"NewsTypeCode";
        
         public static string NewsTypeName = @"NewsTypeName";
        
         public static string PageNumber = @"PageNumber";
        
         public static string ColumnSize = @"ColumnSize";
        
         public static string InchesSize = @"InchesSize";
        
         /// <summary>
         /// Refers to the Currency column read through the decimal? RealCost property.
         /// </summary>
         public static string RealCost = @"RealCost";
        
         public static string SectionCode = @"SectionCode";
        
         public static string ProductID = @"ProductID";
        
         public static string CategoryID = @"CategoryID";
        
         public static string SubSectorID = @"SubSectorID";
        
         public static string SectorID = @"SectorID";
        
         public static string NewsLink = @"NewsLink";
        
         public static string NewsMediaType = @"NewsMediaType";
        
         public static string CropPicture = @"CropPicture";
        
         public static string FullPagePicture = @"FullPagePicture";
        
         public static string PDFName = @"PDFName";
        
         public static string DateAdded = @"DateAdded";
        
         public static string DateModified = @"DateModified";
        
         public static string SectorCode = @"SectorCode";
        
         public static string SectorName = @"SectorName";
        
         public static string SubSectorCode = @"SubSectorCode";
        
         public static string SubSectorName = @"SubSectorName";
        
         public static string MediaName = @"MediaName";
        
         public static string MediaTypeName = @"MediaTypeName";
        
         public static string CategoryCode = @"CategoryCode";
        
         public static string CategoryName = @"CategoryName";
        
         public static string SectionName = @"SectionName";
        
         public static string ProductCode = @"ProductCode";
        
         /// <summary>
         /// Last of the 35 names, one for each column added in GetTableSchema.
         /// </summary>
         public static string ProductName = @"ProductName";
        
}
#endregion
    }
}
