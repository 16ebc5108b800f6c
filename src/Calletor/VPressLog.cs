/*
 * Describes the dbo view vPressLog, reached through the data service named Calletor, as a SubSonic
 * read-only record with typed access to each of its columns. The static Schema property builds the
 * column list on first use through SetSQLProps and GetTableSchema. It stores the result in the
 * inherited BaseSchema and registers it with the Calletor provider under the view's name. Each
 * constructor runs SetSQLProps before anything else, then either marks the record new or loads it
 * by key or by a column and value pair. The typed properties, the Columns name struct and the
 * GetColumnValue wrappers all address values by the exact column name strings declared in the
 * schema, so a name change has to be made in all of those places together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    #region Schema
    /// <summary>
    /// Serializable allows runtime serialization of instances. The XmlAttribute tags on the
    /// properties separately shape XML output, writing each column as an attribute with the
    /// column's own name rather than as a child element.
    /// </summary>
    [Serializable]
	public class VPressLog : ReadOnlyRecord<VPressLog>, IReadOnlyRecord
    {
    
	    /// <summary>
	    /// SetSQLProps only forwards to GetTableSchema. The constructors and the Schema getter call
	    /// it so the column list exists before any value is read, written or loaded. Repeat calls
	    /// return at once because GetTableSchema skips its body once IsSchemaInitialized is true.
	    /// </summary>
	    protected static void SetSQLProps() {GetTableSchema();}

        /// <summary>
        /// Schema can be read without creating an instance. On the first read BaseSchema is still
        /// null, so SetSQLProps builds it; later reads return the stored object. CreateQuery relies
        /// on this to get a usable schema even when no VPressLog has been constructed yet.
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
        /// Builds the description of the view one column at a time, then publishes it. Each column
        /// gets a name, a DbType, a MaxLength and a nullability flag, and every column here is
        /// marked not auto-increment, not primary key, not foreign key and not read-only. The
        /// IsSchemaInitialized guard keeps the body from running a second time, which would
        /// otherwise rebuild the collection and register the schema again.
        /// </summary>
        private static void GetTableSchema() 
        {
            if(!IsSchemaInitialized)
            {
        	    //Schema declaration
        	    TableSchema.Table schema = new TableSchema.Table("vPressLog", TableType.View, DataService.GetInstance("Calletor"));
        	    // A fresh collection has to exist before the Add calls below. Columns are appended
        	    // in the order of the code, and that order is the order in which they appear in
        	    // schema.Columns.
        	    schema.Columns = new TableSchema.TableColumnCollection();
        	    // The dbo schema name qualifies the view name, so the view is looked up under the
        	    // dbo owner rather than a default schema.
        	    schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarMediaTypeName = new TableSchema.TableColumn(schema);
                colvarMediaTypeName.ColumnName = "MediaTypeName";
                // AnsiString is non-Unicode variable-length text. MaxLength 50 gives the declared
                // limit of 50 characters, and the matching property exposes the value as string.
                colvarMediaTypeName.DataType = DbType.AnsiString;
                colvarMediaTypeName.MaxLength = 50;
                colvarMediaTypeName.AutoIncrement = false;
                // Nullable here, so the MediaTypeName property can return null for a row with no
                // value.
                colvarMediaTypeName.IsNullable = true;
                colvarMediaTypeName.IsPrimaryKey = false;
                colvarMediaTypeName.IsForeignKey = false;
                colvarMediaTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeName);
                
                TableSchema.TableColumn colvarMediaName = new TableSchema.TableColumn(schema);
                colvarMediaName.ColumnName = "MediaName";
                colvarMediaName.DataType = DbType.AnsiString;
                // MediaName allows up to 255 characters, the same length declared for BrandName,
                // ProductName, ProdVersionName, CategoryName, AgencyName and AdvertiserName.
                colvarMediaName.MaxLength = 255;
                colvarMediaName.AutoIncrement = false;
                colvarMediaName.IsNullable = true;
                colvarMediaName.IsPrimaryKey = false;
                colvarMediaName.IsForeignKey = false;
                colvarMediaName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaName);
                
                TableSchema.TableColumn colvarMediaTypeCode = new TableSchema.TableColumn(schema);
                colvarMediaTypeCode.ColumnName = "MediaTypeCode";
                colvarMediaTypeCode.DataType = DbType.Int32;
                // Non-text columns keep MaxLength at 0, as this Int32 does; only the AnsiString
                // columns carry a real length.
                colvarMediaTypeCode.MaxLength = 0;
                colvarMediaTypeCode.AutoIncrement = false;
                // Nullable Int32 columns such as this one surface as int? properties, so a missing
                // value reads as null rather than 0.
                colvarMediaTypeCode.IsNullable = true;
                colvarMediaTypeCode.IsPrimaryKey = false;
                colvarMediaTypeCode.IsForeignKey = false;
                colvarMediaTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeCode);
                
                TableSchema.TableColumn colvarPressLogID = new TableSchema.TableColumn(schema);
                colvarPressLogID.ColumnName = "PressLogID";
                colvarPressLogID.DataType = DbType.Int32;
                colvarPressLogID.MaxLength = 0;
                colvarPressLogID.AutoIncrement = false;
                // PressLogID is one of four columns declared non-nullable, with ProdVersionID,
                // DateAdded and DateModified. Their properties use plain int and DateTime instead
                // of nullable types.
                colvarPressLogID.IsNullable = false;
                // Like every column in this schema, PressLogID is not flagged as the primary key.
                colvarPressLogID.IsPrimaryKey = false;
                colvarPressLogID.IsForeignKey = false;
                colvarPressLogID.IsReadOnly = false;
                
                schema.Columns.Add(colvarPressLogID);
                
                TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
                colvarCountryID.ColumnName = "CountryID";
                // DbType.Byte holds 0 through 255, which is why the CountryID property is byte?
                // rather than int?. A value of 256 would not fit the declared type.
                colvarCountryID.DataType = DbType.Byte;
                colvarCountryID.MaxLength = 0;
                colvarCountryID.AutoIncrement = false;
                colvarCountryID.IsNullable = true;
                colvarCountryID.IsPrimaryKey = false;
                colvarCountryID.IsForeignKey = false;
                colvarCountryID.IsReadOnly = false;
                
                schema.Columns.Add(colvarCountryID);
                
                TableSchema.TableColumn colvarRFDate = new TableSchema.TableColumn(schema);
                colvarRFDate.ColumnName = "RFDate";
                // A nullable DateTime column, surfaced as DateTime? by the RFDate property.
                colvarRFDate.DataType = DbType.DateTime;
                colvarRFDate.MaxLength = 0;
                colvarRFDate.AutoIncrement = false;
                colvarRFDate.IsNullable = true;
                colvarRFDate.IsPrimaryKey = false;
                colvarRFDate.IsForeignKey = false;
                colvarRFDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarRFDate);
                
                TableSchema.TableColumn colvarMediaCode = new TableSchema.TableColumn(schema);
                colvarMediaCode.ColumnName = "MediaCode";
                colvarMediaCode.DataType = DbType.Int32;
                colvarMediaCode.MaxLength = 0;
                colvarMediaCode.AutoIncrement = false;
                colvarMediaCode.IsNullable = true;
                colvarMediaCode.IsPrimaryKey = false;
                colvarMediaCode.IsForeignKey = false;
                colvarMediaCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaCode);
                
                TableSchema.TableColumn colvarTimeStart = new TableSchema.TableColumn(schema);
                colvarTimeStart.ColumnName = "TimeStart";
                // TimeStart is stored as a plain Int32. The TimeStartFormatted column further down
                // is a separate AnsiString, and nothing in this record converts between the two;
                // each property reads only its own column.
                colvarTimeStart.DataType = DbType.Int32;
                colvarTimeStart.MaxLength = 0;
                colvarTimeStart.AutoIncrement = false;
                colvarTimeStart.IsNullable = true;
                colvarTimeStart.IsPrimaryKey = false;
                colvarTimeStart.IsForeignKey = false;
                colvarTimeStart.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarTimeEnd);
                
                TableSchema.TableColumn colvarTimeStartFormatted = new TableSchema.TableColumn(schema);
                colvarTimeStartFormatted.ColumnName = "TimeStartFormatted";
                // A text column with at most 10 characters, kept apart from the numeric TimeStart
                // column above.
                colvarTimeStartFormatted.DataType = DbType.AnsiString;
                colvarTimeStartFormatted.MaxLength = 10;
                colvarTimeStartFormatted.AutoIncrement = false;
                colvarTimeStartFormatted.IsNullable = true;
                colvarTimeStartFormatted.IsPrimaryKey = false;
                colvarTimeStartFormatted.IsForeignKey = false;
                colvarTimeStartFormatted.IsReadOnly = false;
                
                schema.Columns.Add(colvarTimeStartFormatted);
                
                TableSchema.TableColumn colvarTimeEndFormatted = new TableSchema.TableColumn(schema);
                colvarTimeEndFormatted.ColumnName = "TimeEndFormatted";
                // TimeEndFormatted mirrors TimeStartFormatted: AnsiString, at most 10 characters,
                // nullable.
                colvarTimeEndFormatted.DataType = DbType.AnsiString;
                colvarTimeEndFormatted.MaxLength = 10;
                colvarTimeEndFormatted.AutoIncrement = false;
                colvarTimeEndFormatted.IsNullable = true;
                colvarTimeEndFormatted.IsPrimaryKey = false;
                colvarTimeEndFormatted.IsForeignKey = false;
                colvarTimeEndFormatted.IsReadOnly = false;
                
                schema.Columns.Add(colvarTimeEndFormatted);
                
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
                
                TableSchema.TableColumn colvarPressBodyCode = new TableSchema.TableColumn(schema);
                colvarPressBodyCode.ColumnName = "PressBodyCode";
                colvarPressBodyCode.DataType = DbType.Int32;
                colvarPressBodyCode.MaxLength = 0;
                colvarPressBodyCode.AutoIncrement = false;
                colvarPressBodyCode.IsNullable = true;
                colvarPressBodyCode.IsPrimaryKey = false;
                colvarPressBodyCode.IsForeignKey = false;
                colvarPressBodyCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarPressBodyCode);
                
                TableSchema.TableColumn colvarTipology = new TableSchema.TableColumn(schema);
                colvarTipology.ColumnName = "Tipology";
                colvarTipology.DataType = DbType.AnsiString;
                // Tipology is the shortest text column, with a limit of 5 characters.
                colvarTipology.MaxLength = 5;
                colvarTipology.AutoIncrement = false;
                colvarTipology.IsNullable = true;
                colvarTipology.IsPrimaryKey = false;
                colvarTipology.IsForeignKey = false;
                colvarTipology.IsReadOnly = false;
                
                schema.Columns.Add(colvarTipology);
                
                TableSchema.TableColumn colvarRealCost = new TableSchema.TableColumn(schema);
                colvarRealCost.ColumnName = "RealCost";
                // DbType.Currency maps to decimal in .NET, so RealCost keeps exact decimal amounts
                // instead of binary floating-point values. The property type is decimal?.
                colvarRealCost.DataType = DbType.Currency;
                colvarRealCost.MaxLength = 0;
                colvarRealCost.AutoIncrement = false;
                colvarRealCost.IsNullable = true;
                colvarRealCost.IsPrimaryKey = false;
                colvarRealCost.IsForeignKey = false;
                colvarRealCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarRealCost);
                
                TableSchema.TableColumn colvarWide = new TableSchema.TableColumn(schema);
                colvarWide.ColumnName = "Wide";
                // Wide and Length use DbType.Double and surface as double?. They are binary
                // floating-point, so a value such as 0.1 is held approximately rather than
                // exactly.
                colvarWide.DataType = DbType.Double;
                colvarWide.MaxLength = 0;
                colvarWide.AutoIncrement = false;
                colvarWide.IsNullable = true;
                colvarWide.IsPrimaryKey = false;
                colvarWide.IsForeignKey = false;
                colvarWide.IsReadOnly = false;
                
                schema.Columns.Add(colvarWide);
                
                TableSchema.TableColumn colvarPageType = new TableSchema.TableColumn(schema);
                colvarPageType.ColumnName = "PageType";
                colvarPageType.DataType = DbType.Int32;
                colvarPageType.MaxLength = 0;
                colvarPageType.AutoIncrement = false;
                colvarPageType.IsNullable = true;
                colvarPageType.IsPrimaryKey = false;
                colvarPageType.IsForeignKey = false;
                colvarPageType.IsReadOnly = false;
                
                schema.Columns.Add(colvarPageType);
                
                TableSchema.TableColumn colvarLength = new TableSchema.TableColumn(schema);
                colvarLength.ColumnName = "Length";
                colvarLength.DataType = DbType.Double;
                colvarLength.MaxLength = 0;
                colvarLength.AutoIncrement = false;
                colvarLength.IsNullable = true;
                colvarLength.IsPrimaryKey = false;
                colvarLength.IsForeignKey = false;
                colvarLength.IsReadOnly = false;
                
                schema.Columns.Add(colvarLength);
                
                TableSchema.TableColumn colvarClassCode = new TableSchema.TableColumn(schema);
                colvarClassCode.ColumnName = "ClassCode";
                colvarClassCode.DataType = DbType.AnsiString;
                // ClassCode and Measure each allow 300 characters.
                colvarClassCode.MaxLength = 300;
                colvarClassCode.AutoIncrement = false;
                colvarClassCode.IsNullable = true;
                colvarClassCode.IsPrimaryKey = false;
                colvarClassCode.IsForeignKey = false;
                colvarClassCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarClassCode);
                
                TableSchema.TableColumn colvarPages = new TableSchema.TableColumn(schema);
                colvarPages.ColumnName = "Pages";
                colvarPages.DataType = DbType.Int32;
                colvarPages.MaxLength = 0;
                colvarPages.AutoIncrement = false;
                colvarPages.IsNullable = true;
                colvarPages.IsPrimaryKey = false;
                colvarPages.IsForeignKey = false;
                colvarPages.IsReadOnly = false;
                
                schema.Columns.Add(colvarPages);
                
                TableSchema.TableColumn colvarMeasure = new TableSchema.TableColumn(schema);
                colvarMeasure.ColumnName = "Measure";
                colvarMeasure.DataType = DbType.AnsiString;
                colvarMeasure.MaxLength = 300;
                colvarMeasure.AutoIncrement = false;
                colvarMeasure.IsNullable = true;
                colvarMeasure.IsPrimaryKey = false;
                colvarMeasure.IsForeignKey = false;
                colvarMeasure.IsReadOnly = false;
                
                schema.Columns.Add(colvarMeasure);
                
                TableSchema.TableColumn colvarColorCode = new TableSchema.TableColumn(schema);
                colvarColorCode.ColumnName = "ColorCode";
                colvarColorCode.DataType = DbType.Int32;
                colvarColorCode.MaxLength = 0;
                colvarColorCode.AutoIncrement = false;
                colvarColorCode.IsNullable = true;
                colvarColorCode.IsPrimaryKey = false;
                colvarColorCode.IsForeignKey = false;
                colvarColorCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarColorCode);
                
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
                
                TableSchema.TableColumn colvarProdVersionID = new TableSchema.TableColumn(schema);
                colvarProdVersionID.ColumnName = "ProdVersionID";
                colvarProdVersionID.DataType = DbType.Int32;
                colvarProdVersionID.MaxLength = 0;
                colvarProdVersionID.AutoIncrement = false;
                // ProdVersionID is declared non-nullable, while ProductID just above is nullable.
                // That difference carries through to their property types, int and int?.
                colvarProdVersionID.IsNullable = false;
                colvarProdVersionID.IsPrimaryKey = false;
                colvarProdVersionID.IsForeignKey = false;
                colvarProdVersionID.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionID);
                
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
                
                TableSchema.TableColumn colvarBrandID = new TableSchema.TableColumn(schema);
                colvarBrandID.ColumnName = "BrandID";
                colvarBrandID.DataType = DbType.Int32;
                colvarBrandID.MaxLength = 0;
                colvarBrandID.AutoIncrement = false;
                colvarBrandID.IsNullable = true;
                colvarBrandID.IsPrimaryKey = false;
                colvarBrandID.IsForeignKey = false;
                colvarBrandID.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarAdvertiserID);
                
                TableSchema.TableColumn colvarAgencyID = new TableSchema.TableColumn(schema);
                colvarAgencyID.ColumnName = "AgencyID";
                colvarAgencyID.DataType = DbType.Int32;
                colvarAgencyID.MaxLength = 0;
                colvarAgencyID.AutoIncrement = false;
                colvarAgencyID.IsNullable = true;
                colvarAgencyID.IsPrimaryKey = false;
                colvarAgencyID.IsForeignKey = false;
                colvarAgencyID.IsReadOnly = false;
                
                schema.Columns.Add(colvarAgencyID);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                // DateAdded and DateModified, below, are both non-nullable, so their properties
                // return DateTime rather than DateTime?.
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
                
                TableSchema.TableColumn colvarBrandCode = new TableSchema.TableColumn(schema);
                colvarBrandCode.ColumnName = "BrandCode";
                colvarBrandCode.DataType = DbType.Int32;
                colvarBrandCode.MaxLength = 0;
                colvarBrandCode.AutoIncrement = false;
                colvarBrandCode.IsNullable = true;
                colvarBrandCode.IsPrimaryKey = false;
                colvarBrandCode.IsForeignKey = false;
                colvarBrandCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarBrandCode);
                
                TableSchema.TableColumn colvarBrandName = new TableSchema.TableColumn(schema);
                colvarBrandName.ColumnName = "BrandName";
                colvarBrandName.DataType = DbType.AnsiString;
                colvarBrandName.MaxLength = 255;
                colvarBrandName.AutoIncrement = false;
                colvarBrandName.IsNullable = true;
                colvarBrandName.IsPrimaryKey = false;
                colvarBrandName.IsForeignKey = false;
                colvarBrandName.IsReadOnly = false;
                
                schema.Columns.Add(colvarBrandName);
                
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
                
                TableSchema.TableColumn colvarProdVersionCode = new TableSchema.TableColumn(schema);
                colvarProdVersionCode.ColumnName = "ProdVersionCode";
                colvarProdVersionCode.DataType = DbType.Int32;
                colvarProdVersionCode.MaxLength = 0;
                colvarProdVersionCode.AutoIncrement = false;
                colvarProdVersionCode.IsNullable = true;
                colvarProdVersionCode.IsPrimaryKey = false;
                colvarProdVersionCode.IsForeignKey = false;
                colvarProdVersionCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionCode);
                
                TableSchema.TableColumn colvarProdVersionName = new TableSchema.TableColumn(schema);
                colvarProdVersionName.ColumnName = "ProdVersionName";
                colvarProdVersionName.DataType = DbType.AnsiString;
                colvarProdVersionName.MaxLength = 255;
                colvarProdVersionName.AutoIncrement = false;
                colvarProdVersionName.IsNullable = true;
                colvarProdVersionName.IsPrimaryKey = false;
                colvarProdVersionName.IsForeignKey = false;
                colvarProdVersionName.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionName);
                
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
                // SectorName and SubSectorName have the longest declared text length in this
                // schema, at 500 characters.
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
                
                TableSchema.TableColumn colvarAgencyCode = new TableSchema.TableColumn(schema);
                colvarAgencyCode.ColumnName = "AgencyCode";
                colvarAgencyCode.DataType = DbType.Int32;
                colvarAgencyCode.MaxLength = 0;
                colvarAgencyCode.AutoIncrement = false;
                colvarAgencyCode.IsNullable = true;
                colvarAgencyCode.IsPrimaryKey = false;
                colvarAgencyCode.IsForeignKey = false;
                colvarAgencyCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarAgencyCode);
                
                TableSchema.TableColumn colvarAgencyName = new TableSchema.TableColumn(schema);
                colvarAgencyName.ColumnName = "AgencyName";
                colvarAgencyName.DataType = DbType.AnsiString;
                colvarAgencyName.MaxLength = 255;
                colvarAgencyName.AutoIncrement = false;
                colvarAgencyName.IsNullable = true;
                colvarAgencyName.IsPrimaryKey = false;
                colvarAgencyName.IsForeignKey = false;
                colvarAgencyName.IsReadOnly = false;
                
                schema.Columns.Add(colvarAgencyName);
                
                TableSchema.TableColumn colvarAdvertiserCode = new TableSchema.TableColumn(schema);
                colvarAdvertiserCode.ColumnName = "AdvertiserCode";
                colvarAdvertiserCode.DataType = DbType.Int32;
                colvarAdvertiserCode.MaxLength = 0;
                colvarAdvertiserCode.AutoIncrement = false;
                colvarAdvertiserCode.IsNullable = true;
                colvarAdvertiserCode.IsPrimaryKey = false;
                colvarAdvertiserCode.IsForeignKey = false;
                colvarAdvertiserCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarAdvertiserCode);
                
                TableSchema.TableColumn colvarAdvertiserName = new TableSchema.TableColumn(schema);
                colvarAdvertiserName.ColumnName = "AdvertiserName";
                colvarAdvertiserName.DataType = DbType.AnsiString;
                colvarAdvertiserName.MaxLength = 255;
                colvarAdvertiserName.AutoIncrement = false;
                colvarAdvertiserName.IsNullable = true;
                colvarAdvertiserName.IsPrimaryKey = false;
                colvarAdvertiserName.IsForeignKey = false;
                colvarAdvertiserName.IsReadOnly = false;
                
                schema.Columns.Add(colvarAdvertiserName);
                
                TableSchema.TableColumn colvarColorName = new TableSchema.TableColumn(schema);
                colvarColorName.ColumnName = "ColorName";
                colvarColorName.DataType = DbType.AnsiString;
                colvarColorName.MaxLength = 50;
                colvarColorName.AutoIncrement = false;
                colvarColorName.IsNullable = true;
                colvarColorName.IsPrimaryKey = false;
                colvarColorName.IsForeignKey = false;
                colvarColorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarColorName);
                
                TableSchema.TableColumn colvarPressBodyName = new TableSchema.TableColumn(schema);
                colvarPressBodyName.ColumnName = "PressBodyName";
                colvarPressBodyName.DataType = DbType.AnsiString;
                // PressBodyName allows 200 characters, and ColorName just above allows 50.
                colvarPressBodyName.MaxLength = 200;
                colvarPressBodyName.AutoIncrement = false;
                colvarPressBodyName.IsNullable = true;
                colvarPressBodyName.IsPrimaryKey = false;
                colvarPressBodyName.IsForeignKey = false;
                colvarPressBodyName.IsReadOnly = false;
                
                schema.Columns.Add(colvarPressBodyName);
                
                
                // BaseSchema is set before the schema is registered. The Schema getter tests
                // BaseSchema for null, so once it is assigned, later reads skip SetSQLProps.
                // Registering with the Calletor provider under "vPressLog" then makes the schema
                // findable by name for queries built elsewhere.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vPressLog",schema);
            }
        }
        #endregion
        #region .ctors
        /// <summary>
        /// Runs SetSQLProps first so the column list exists, then SetDefaults, then MarkNew, which
        /// flags the instance as new rather than loaded. Reordering these steps would apply
        /// defaults or state flags before the schema is ready.
        /// </summary>
        public VPressLog()
        {
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }

        /// <summary>
        /// With true, ForceDefaults runs. With false, neither ForceDefaults nor SetDefaults is
        /// called, unlike the parameterless constructor. MarkNew runs in both cases.
        /// </summary>
        public VPressLog(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
            {
                ForceDefaults();
            }
            MarkNew();
        }

        /// <summary>
        /// After schema setup, the key value is handed to the inherited LoadByKey. No MarkNew call
        /// is made here, unlike the two constructors above.
        /// </summary>
        public VPressLog(object keyID)
        {
            SetSQLProps();
            LoadByKey(keyID);
        }

        /// <summary>
        /// columnName should be one of the Columns names. For example, new
        /// VPressLog(VPressLog.Columns.PressLogID, 42) passes "PressLogID" and 42 to LoadByParam as
        /// the filter for the row to load. As with the key constructor, MarkNew is not called.
        /// </summary>
        public VPressLog(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName,columnValue);
        }
        #endregion
        #region Props
        /// <summary>
        /// Each property has the same shape: an XmlAttribute with the column name, Bindable(true)
        /// for data-binding tools, and a getter and setter that pass the column name string to the
        /// column value methods.
        /// </summary>
        [XmlAttribute("MediaTypeName")]
        [Bindable(true)]
        public string MediaTypeName 
	    {
		    get
		    {
			    // Reads through the public GetColumnValue<string> wrapper near the end of the
			    // class, which forwards to the base class. The literal must match the ColumnName
			    // set in GetTableSchema exactly.
			    return GetColumnValue<string>("MediaTypeName");
		    }
            set 
		    {
			    // Stores the value under the same column name through SetColumnValue; nothing in
			    // this class sends it to the database.
			    SetColumnValue("MediaTypeName", value);
            }
        }
	      
        /// <summary>
        /// Nullable text of up to 255 characters, read and written under the name "MediaName".
        /// </summary>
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
	      
        /// <summary>
        /// int? because the MediaTypeCode column is declared nullable Int32.
        /// </summary>
        [XmlAttribute("MediaTypeCode")]
        [Bindable(true)]
        public int? MediaTypeCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("MediaTypeCode");
		    }
            set 
		    {
			    SetColumnValue("MediaTypeCode", value);
            }
        }
	      
        /// <summary>
        /// Plain int, matching the non-nullable PressLogID column. This is also the natural value
        /// to pass to the column and value constructor when loading a single log entry.
        /// </summary>
        [XmlAttribute("PressLogID")]
        [Bindable(true)]
        public int PressLogID 
	    {
		    get
		    {
			    return GetColumnValue<int>("PressLogID");
		    }
            set 
		    {
			    SetColumnValue("PressLogID", value);
            }
        }
	      
        /// <summary>
        /// byte? follows from DbType.Byte on a nullable column, so values range from 0 to 255 or
        /// are null.
        /// </summary>
        [XmlAttribute("CountryID")]
        [Bindable(true)]
        public byte? CountryID 
	    {
		    get
		    {
			    return GetColumnValue<byte?>("CountryID");
		    }
            set 
		    {
			    SetColumnValue("CountryID", value);
            }
        }
	      
        /// <summary>
        /// DateTime? because RFDate is a nullable DateTime column.
        /// </summary>
        [XmlAttribute("RFDate")]
        [Bindable(true)]
        public DateTime? RFDate 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>("RFDate");
		    }
            set 
		    {
			    SetColumnValue("RFDate", value);
            }
        }
	      
        /// <summary>
        /// int? for the nullable MediaCode column.
        /// </summary>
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
	      
        /// <summary>
        /// The raw TimeStart number; TimeStartFormatted below is a separate text column and is not
        /// derived here.
        /// </summary>
        [XmlAttribute("TimeStart")]
        [Bindable(true)]
        public int? TimeStart 
	    {
		    get
		    {
			    return GetColumnValue<int?>("TimeStart");
		    }
            set 
		    {
			    SetColumnValue("TimeStart", value);
            }
        }
	      
        /// <summary>
        /// The raw TimeEnd number, paired with the separate TimeEndFormatted text column.
        /// </summary>
        [XmlAttribute("TimeEnd")]
        [Bindable(true)]
        public int? TimeEnd 
	    {
		    get
		    {
			    return GetColumnValue<int?>("TimeEnd");
		    }
            set 
		    {
			    SetColumnValue("TimeEnd", value);
            }
        }
	      
        /// <summary>
        /// String of at most 10 characters, read directly from its own column rather than computed
        /// from TimeStart.
        /// </summary>
        [XmlAttribute("TimeStartFormatted")]
        [Bindable(true)]
        public string TimeStartFormatted 
	    {
		    get
		    {
			    return GetColumnValue<string>("TimeStartFormatted");
		    }
            set 
		    {
			    SetColumnValue("TimeStartFormatted", value);
            }
        }
	      
        /// <summary>
        /// String of at most 10 characters, read directly from its own column rather than computed
        /// from TimeEnd.
        /// </summary>
        [XmlAttribute("TimeEndFormatted")]
        [Bindable(true)]
        public string TimeEndFormatted 
	    {
		    get
		    {
			    return GetColumnValue<string>("TimeEndFormatted");
		    }
            set 
		    {
			    SetColumnValue("TimeEndFormatted", value);
            }
        }
	      
        /// <summary>
        /// int? for the nullable PageNumber column.
        /// </summary>
        [XmlAttribute("PageNumber")]
        [Bindable(true)]
        public int? PageNumber 
	    {
		    get
		    {
			    return GetColumnValue<int?>("PageNumber");
		    }
            set 
		    {
			    SetColumnValue("PageNumber", value);
            }
        }
	      
        /// <summary>
        /// int? code; the matching text is in the separate PressBodyName column near the end.
        /// </summary>
        [XmlAttribute("PressBodyCode")]
        [Bindable(true)]
        public int? PressBodyCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("PressBodyCode");
		    }
            set 
		    {
			    SetColumnValue("PressBodyCode", value);
            }
        }
	      
        /// <summary>
        /// Text of at most 5 characters, nullable.
        /// </summary>
        [XmlAttribute("Tipology")]
        [Bindable(true)]
        public string Tipology 
	    {
		    get
		    {
			    return GetColumnValue<string>("Tipology");
		    }
            set 
		    {
			    SetColumnValue("Tipology", value);
            }
        }
	      
        /// <summary>
        /// decimal? because the column is DbType.Currency; amounts keep exact decimal digits.
        /// </summary>
        [XmlAttribute("RealCost")]
        [Bindable(true)]
        public decimal? RealCost 
	    {
		    get
		    {
			    return GetColumnValue<decimal?>("RealCost");
		    }
            set 
		    {
			    SetColumnValue("RealCost", value);
            }
        }
	      
        /// <summary>
        /// double? from a nullable DbType.Double column, so values are floating-point.
        /// </summary>
        [XmlAttribute("Wide")]
        [Bindable(true)]
        public double? Wide 
	    {
		    get
		    {
			    return GetColumnValue<double?>("Wide");
		    }
            set 
		    {
			    SetColumnValue("Wide", value);
            }
        }
	      
        /// <summary>
        /// int? for the nullable PageType column.
        /// </summary>
        [XmlAttribute("PageType")]
        [Bindable(true)]
        public int? PageType 
	    {
		    get
		    {
			    return GetColumnValue<int?>("PageType");
		    }
            set 
		    {
			    SetColumnValue("PageType", value);
            }
        }
	      
        /// <summary>
        /// double? like Wide. This property's name is Length, which is unrelated to MaxLength in
        /// the schema.
        /// </summary>
        [XmlAttribute("Length")]
        [Bindable(true)]
        public double? Length 
	    {
		    get
		    {
			    return GetColumnValue<double?>("Length");
		    }
            set 
		    {
			    SetColumnValue("Length", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 300 characters, nullable.
        /// </summary>
        [XmlAttribute("ClassCode")]
        [Bindable(true)]
        public string ClassCode 
	    {
		    get
		    {
			    return GetColumnValue<string>("ClassCode");
		    }
            set 
		    {
			    SetColumnValue("ClassCode", value);
            }
        }
	      
        /// <summary>
        /// int? for the nullable Pages column, which is separate from PageNumber above.
        /// </summary>
        [XmlAttribute("Pages")]
        [Bindable(true)]
        public int? Pages 
	    {
		    get
		    {
			    return GetColumnValue<int?>("Pages");
		    }
            set 
		    {
			    SetColumnValue("Pages", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 300 characters, nullable.
        /// </summary>
        [XmlAttribute("Measure")]
        [Bindable(true)]
        public string Measure 
	    {
		    get
		    {
			    return GetColumnValue<string>("Measure");
		    }
            set 
		    {
			    SetColumnValue("Measure", value);
            }
        }
	      
        /// <summary>
        /// int? code; the matching text is in ColorName near the end.
        /// </summary>
        [XmlAttribute("ColorCode")]
        [Bindable(true)]
        public int? ColorCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ColorCode");
		    }
            set 
		    {
			    SetColumnValue("ColorCode", value);
            }
        }
	      
        /// <summary>
        /// int? here, while ProdVersionID below is a plain int because its column is non-nullable.
        /// </summary>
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
	      
        /// <summary>
        /// Plain int, matching the non-nullable ProdVersionID column.
        /// </summary>
        [XmlAttribute("ProdVersionID")]
        [Bindable(true)]
        public int ProdVersionID 
	    {
		    get
		    {
			    return GetColumnValue<int>("ProdVersionID");
		    }
            set 
		    {
			    SetColumnValue("ProdVersionID", value);
            }
        }
	      
        /// <summary>
        /// int? id; the view also carries CategoryCode and CategoryName as separate columns.
        /// </summary>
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
	      
        /// <summary>
        /// int? id; SubSectorCode and SubSectorName are separate columns further down.
        /// </summary>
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
	      
        /// <summary>
        /// int? id; SectorCode and SectorName are separate columns further down.
        /// </summary>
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
	      
        /// <summary>
        /// int? id; BrandCode and BrandName are separate columns further down.
        /// </summary>
        [XmlAttribute("BrandID")]
        [Bindable(true)]
        public int? BrandID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("BrandID");
		    }
            set 
		    {
			    SetColumnValue("BrandID", value);
            }
        }
	      
        /// <summary>
        /// int? id; AdvertiserCode and AdvertiserName are separate columns near the end.
        /// </summary>
        [XmlAttribute("AdvertiserID")]
        [Bindable(true)]
        public int? AdvertiserID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("AdvertiserID");
		    }
            set 
		    {
			    SetColumnValue("AdvertiserID", value);
            }
        }
	      
        /// <summary>
        /// int? id; AgencyCode and AgencyName are separate columns near the end.
        /// </summary>
        [XmlAttribute("AgencyID")]
        [Bindable(true)]
        public int? AgencyID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("AgencyID");
		    }
            set 
		    {
			    SetColumnValue("AgencyID", value);
            }
        }
	      
        /// <summary>
        /// Plain DateTime because DateAdded is declared non-nullable.
        /// </summary>
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    return GetColumnValue<DateTime>("DateAdded");
		    }
            set 
		    {
			    SetColumnValue("DateAdded", value);
            }
        }
	      
        /// <summary>
        /// Plain DateTime because DateModified is declared non-nullable.
        /// </summary>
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
	      
        /// <summary>
        /// int? code held apart from BrandID; the two are separate columns and nothing here relates
        /// them.
        /// </summary>
        [XmlAttribute("BrandCode")]
        [Bindable(true)]
        public int? BrandCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("BrandCode");
		    }
            set 
		    {
			    SetColumnValue("BrandCode", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
        [XmlAttribute("BrandName")]
        [Bindable(true)]
        public string BrandName 
	    {
		    get
		    {
			    return GetColumnValue<string>("BrandName");
		    }
            set 
		    {
			    SetColumnValue("BrandName", value);
            }
        }
	      
        /// <summary>
        /// int? code held apart from ProductID.
        /// </summary>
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
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
        [XmlAttribute("ProductName")]
        [Bindable(true)]
        public string ProductName 
	    {
		    get
		    {
			    return GetColumnValue<string>("ProductName");
		    }
            set 
		    {
			    SetColumnValue("ProductName", value);
            }
        }
	      
        /// <summary>
        /// int? code, nullable, unlike the non-nullable ProdVersionID.
        /// </summary>
        [XmlAttribute("ProdVersionCode")]
        [Bindable(true)]
        public int? ProdVersionCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ProdVersionCode");
		    }
            set 
		    {
			    SetColumnValue("ProdVersionCode", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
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
	      
        /// <summary>
        /// int? code held apart from SectorID.
        /// </summary>
        [XmlAttribute("SectorCode")]
        [Bindable(true)]
        public int? SectorCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SectorCode");
		    }
            set 
		    {
			    SetColumnValue("SectorCode", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 500 characters.
        /// </summary>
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
	      
        /// <summary>
        /// int? code held apart from SubSectorID.
        /// </summary>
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
	      
        /// <summary>
        /// Text of up to 500 characters.
        /// </summary>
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
	      
        /// <summary>
        /// int? code held apart from CategoryID.
        /// </summary>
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
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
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
	      
        /// <summary>
        /// int? code held apart from AgencyID.
        /// </summary>
        [XmlAttribute("AgencyCode")]
        [Bindable(true)]
        public int? AgencyCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("AgencyCode");
		    }
            set 
		    {
			    SetColumnValue("AgencyCode", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
        [XmlAttribute("AgencyName")]
        [Bindable(true)]
        public string AgencyName 
	    {
		    get
		    {
			    return GetColumnValue<string>("AgencyName");
		    }
            set 
		    {
			    SetColumnValue("AgencyName", value);
            }
        }
	      
        /// <summary>
        /// int? code held apart from AdvertiserID.
        /// </summary>
        [XmlAttribute("AdvertiserCode")]
        [Bindable(true)]
        public int? AdvertiserCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("AdvertiserCode");
		    }
            set 
		    {
			    SetColumnValue("AdvertiserCode", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 255 characters.
        /// </summary>
        [XmlAttribute("AdvertiserName")]
        [Bindable(true)]
        public string AdvertiserName 
	    {
		    get
		    {
			    return GetColumnValue<string>("AdvertiserName");
		    }
            set 
		    {
			    SetColumnValue("AdvertiserName", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 50 characters, paired with the ColorCode column.
        /// </summary>
        [XmlAttribute("ColorName")]
        [Bindable(true)]
        public string ColorName 
	    {
		    get
		    {
			    return GetColumnValue<string>("ColorName");
		    }
            set 
		    {
			    SetColumnValue("ColorName", value);
            }
        }
	      
        /// <summary>
        /// Text of up to 200 characters, paired with the PressBodyCode column; this is the last
        /// column added in GetTableSchema.
        /// </summary>
        [XmlAttribute("PressBodyName")]
        [Bindable(true)]
        public string PressBodyName 
	    {
		    get
		    {
			    return GetColumnValue<string>("PressBodyName");
		    }
            set 
		    {
			    SetColumnValue("PressBodyName", value);
            }
        }
	    
	    #endregion
    
	    #region Columns Struct
	    /// <summary>
	    /// Holds each column name as a static string spelled exactly as in the schema, for passing
	    /// to LoadByParam or query code instead of typing string literals. These are static fields
	    /// rather than constants, so they are read at run time, and assigning to one would change
	    /// the name every caller sees.
	    /// </summary>
	    public struct Columns
	    {
		    
		    
            
            
            
            
            
            
            
            
            /// <summary>
            /// The entries follow the same order as the column blocks in GetTableSchema and the
            /// properties above, starting here with MediaTypeName.
            /// </summary>
            public static string MediaTypeName = @"MediaTypeName";
            
            
            
            public static string MediaName = @"MediaName";
            
            
            
            public static string MediaTypeCode = @"MediaTypeCode";
            
            
            
            /// <summary>
            /// A typical constructor argument: new VPressLog(Columns.PressLogID, id) loads the row
            /// whose PressLogID matches id.
            /// </summary>
            public static string PressLogID = @"PressLogID";
            
            
            
            public static string CountryID = @"CountryID";
            
            
            
            public static string RFDate = @"RFDate";
            
            
            
            public static string MediaCode = @"MediaCode";
            
            
            
            public static string TimeStart = @"TimeStart";
            
            
            
            public static string TimeEnd = @"TimeEnd";
            
            
            
            public static string TimeStartFormatted = @"TimeStartFormatted";
            
            
            
            public static string TimeEndFormatted = @"TimeEndFormatted";
            
            
            
            public static string PageNumber = @"PageNumber";
            
            
            
            public static string PressBodyCode = @"PressBodyCode";
            
            
            
            public static string Tipology = @"Tipology";
            
            
            
            public static string RealCost = @"RealCost";
            
            
            
            public static string Wide = @"Wide";
            
            
            
            public static string PageType = @"PageType";
            
            
            
            public static string Length = @"Length";
            
            
            
            public static string ClassCode = @"ClassCode";
            
            
            
            public static string Pages = @"Pages";
            
            
            
            public static string Measure = @"Measure";
            
            
            
            public static string ColorCode = @"ColorCode";
            
            
            
            public static string ProductID = @"ProductID";
            
            
            
            public static string ProdVersionID = @"ProdVersionID";
            
            
            
            public static string CategoryID = @"CategoryID";
            
            
            
            public static string SubSectorID = @"SubSectorID";
            
            
            
            public static string SectorID = @"SectorID";
            
            
            
            public static string BrandID = @"BrandID";
            
            
            
            public static string AdvertiserID = @"AdvertiserID";
            
            
            
            public static string AgencyID = @"AgencyID";
            
            
            
            /// <summary>
            /// DateAdded and DateModified, below, name the two non-nullable DateTime columns.
            /// </summary>
            public static string DateAdded = @"DateAdded";
            
            
            
            public static string DateModified = @"DateModified";
            
            
            
            public static string BrandCode = @"BrandCode";
            
            
            
            public static string BrandName = @"BrandName";
            
            
            
            public static string ProductCode = @"ProductCode";
            
            
            
            public static string ProductName = @"ProductName";
            
            
            
            public static string ProdVersionCode = @"ProdVersionCode";
            
            
            
            public static string ProdVersionName = @"ProdVersionName";
            
            
            
            public static string SectorCode = @"SectorCode";
            
            
            
            public static string SectorName = @"SectorName";
            
            
            
            public static string SubSectorCode = @"SubSectorCode";
            
            
            
            public static string SubSectorName = @"SubSectorName";
            
            
            
            public static string CategoryCode = @"CategoryCode";
            
            
            
            public static string CategoryName = @"CategoryName";
            
            
            
            public static string AgencyCode = @"AgencyCode";
            
            
            
            public static string AgencyName = @"AgencyName";
            
            
            
            public static string AdvertiserCode = @"AdvertiserCode";
            
            
            
            public static string AdvertiserName = @"AdvertiserName";
            
            
            
            public static string ColorName = @"ColorName";
            
            
            
            /// <summary>
            /// The last entry, matching the last column added to the schema.
            /// </summary>
            public static string PressBodyName = @"PressBodyName";
            
	    }
	    #endregion
	    
	    
	    #region Typed Columns
	    /// <summary>
	    /// Public generic accessor that forwards to the base implementation. CT should match the
	    /// column's mapped type, for example int? for MediaTypeCode or decimal? for RealCost, as
	    /// the properties above do.
	    /// </summary>
	    public CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }
        
        /// <summary>
        /// Untyped variant for callers that do not know the column's type, such as code looping
        /// over Columns names. It asks the base for the value as object, so a RealCost value comes
        /// back boxed and must be cast by the caller.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
 

        /// <summary>
        /// Builds a new Query from Schema on each call. Going through the Schema getter means the
        /// column list is built on demand, even when no VPressLog instance exists yet.
        /// </summary>
        public static Query CreateQuery(){return new Query(Schema);}
    }
}
