/*
 * Maps the database view vInternetLog onto a SubSonic ReadOnlyRecord, with one typed property for
 * each view column. The view lives under the dbo schema and is served by the data provider named
 * "Calletor". The Schema accessor and every constructor go through SetSQLProps to GetTableSchema.
 * That method fills a TableSchema.Table with 49 columns, stores it in the static BaseSchema shared
 * by all VInternetLog instances, and registers it with the provider. Each property then reads or
 * writes its column through GetColumnValue and SetColumnValue by the same literal column name, and
 * the Columns struct repeats those names for callers. CreateQuery builds a SubSonic.Query over
 * that same cached schema.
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
    /// Strongly-typed read-only record for the vInternetLog view.
    /// </summary>
    [Serializable]
    public class VInternetLog : ReadOnlyRecord<VInternetLog>, IReadOnlyRecord
    {
        #region Default Settings
        /// <summary>
        /// Only delegates to GetTableSchema, but it is the single entry point that both the Schema
        /// accessor and all four constructors use, so a change made here affects both paths at
        /// once.
        /// </summary>
        protected static void SetSQLProps() {
            // Nothing is returned. The result lands in the inherited static BaseSchema, which is
            // shared by every instance of this record type rather than held per object.
            GetTableSchema();
        }
        #endregion
        #region Schema Accessor

        /// <summary>
        /// Static and lazy: callers get the cached view definition, and the accessor builds it
        /// first when nothing has been cached yet. No instance of the record is needed to read it.
        /// </summary>
        public static TableSchema.Table Schema {
            get {
                // Trace of a first access: BaseSchema is null, so SetSQLProps runs, GetTableSchema
                // builds and assigns the schema, and the same object is returned below. On every
                // later access this test fails and the build is skipped.
                if(BaseSchema == null) {
                    SetSQLProps();
                }
                // After the first build every read returns the same object, so all callers share
                // one column collection, and a change made to it is seen by every VInternetLog.
                return BaseSchema;
            }
        }
        /// <summary>
        /// Builds the full column list for the view in a fixed sequence and then publishes it. The
        /// collection holds the columns in the order of the Add calls below, from MediaTypeName
        /// first to InternetBodyName last.
        /// </summary>
        private static void GetTableSchema() {
            // Guard taken from the base class. When it already reports an initialized schema the
            // whole body is skipped, so the repeated calls made by each constructor cost only this
            // check.
            if(!IsSchemaInitialized) {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vInternetLog", TableType.View, DataService.GetInstance("Calletor"));
                // The table object created just above is named vInternetLog, typed as
                // TableType.View rather than a table, and tied to the DataService instance
                // "Calletor". Its column collection is set here to a new, empty one before any
                // column is added.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Owner schema name. Together with the view name it gives the qualified name
                // dbo.vInternetLog.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarMediaTypeName = new TableSchema.TableColumn(schema);
                // Every column below is set up the same way: a name that matches the view column,
                // a DbType, a MaxLength that is nonzero only for text, and flags that stay false
                // except IsNullable. MediaTypeName is non-Unicode text of at most 50 characters
                // and may be null, so its property is a plain string.
                colvarMediaTypeName.ColumnName = "MediaTypeName";
                colvarMediaTypeName.DataType = DbType.AnsiString;
                colvarMediaTypeName.MaxLength = 50;
                colvarMediaTypeName.AutoIncrement = false;
                colvarMediaTypeName.IsNullable = true;
                colvarMediaTypeName.IsPrimaryKey = false;
                colvarMediaTypeName.IsForeignKey = false;
                colvarMediaTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeName);
                
                TableSchema.TableColumn colvarMediaName = new TableSchema.TableColumn(schema);
                // Nullable AnsiString with a declared size of 255 characters, five times the width
                // given to MediaTypeName, and exposed as string.
                colvarMediaName.ColumnName = "MediaName";
                colvarMediaName.DataType = DbType.AnsiString;
                colvarMediaName.MaxLength = 255;
                colvarMediaName.AutoIncrement = false;
                colvarMediaName.IsNullable = true;
                colvarMediaName.IsPrimaryKey = false;
                colvarMediaName.IsForeignKey = false;
                colvarMediaName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaName);
                
                TableSchema.TableColumn colvarMediaTypeCode = new TableSchema.TableColumn(schema);
                // Int32 with MaxLength 0, since a length applies only to text. It is nullable, so
                // the property type is int? and can hold null.
                colvarMediaTypeCode.ColumnName = "MediaTypeCode";
                colvarMediaTypeCode.DataType = DbType.Int32;
                colvarMediaTypeCode.MaxLength = 0;
                colvarMediaTypeCode.AutoIncrement = false;
                colvarMediaTypeCode.IsNullable = true;
                colvarMediaTypeCode.IsPrimaryKey = false;
                colvarMediaTypeCode.IsForeignKey = false;
                colvarMediaTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeCode);
                
                TableSchema.TableColumn colvarInternetLogID = new TableSchema.TableColumn(schema);
                // One of only four columns with IsNullable false, with ProdVersionID, DateAdded
                // and DateModified, so its property is a plain int. IsPrimaryKey is false here, as
                // it is on all 49 columns.
                colvarInternetLogID.ColumnName = "InternetLogID";
                colvarInternetLogID.DataType = DbType.Int32;
                colvarInternetLogID.MaxLength = 0;
                colvarInternetLogID.AutoIncrement = false;
                colvarInternetLogID.IsNullable = false;
                colvarInternetLogID.IsPrimaryKey = false;
                colvarInternetLogID.IsForeignKey = false;
                colvarInternetLogID.IsReadOnly = false;
                
                schema.Columns.Add(colvarInternetLogID);
                
                TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
                // DbType.Byte is an unsigned 8-bit value with a range of 0 to 255. The property is
                // byte? to match, so for example 200 fits but 300 cannot be assigned to it.
                colvarCountryID.ColumnName = "CountryID";
                colvarCountryID.DataType = DbType.Byte;
                colvarCountryID.MaxLength = 0;
                colvarCountryID.AutoIncrement = false;
                colvarCountryID.IsNullable = true;
                colvarCountryID.IsPrimaryKey = false;
                colvarCountryID.IsForeignKey = false;
                colvarCountryID.IsReadOnly = false;
                
                schema.Columns.Add(colvarCountryID);
                
                TableSchema.TableColumn colvarRFDate = new TableSchema.TableColumn(schema);
                // Nullable DateTime, exposed as DateTime?. By contrast, DateAdded and DateModified
                // further down are declared not nullable.
                colvarRFDate.ColumnName = "RFDate";
                colvarRFDate.DataType = DbType.DateTime;
                colvarRFDate.MaxLength = 0;
                colvarRFDate.AutoIncrement = false;
                colvarRFDate.IsNullable = true;
                colvarRFDate.IsPrimaryKey = false;
                colvarRFDate.IsForeignKey = false;
                colvarRFDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarRFDate);
                
                TableSchema.TableColumn colvarMediaCode = new TableSchema.TableColumn(schema);
                // Nullable Int32, exposed as int?, with the same settings as MediaTypeCode above.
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
                // Stored as Int32, not as a date or time type, so the property exposes a plain
                // int? and this class does no conversion to clock times.
                colvarTimeStart.ColumnName = "TimeStart";
                colvarTimeStart.DataType = DbType.Int32;
                colvarTimeStart.MaxLength = 0;
                colvarTimeStart.AutoIncrement = false;
                colvarTimeStart.IsNullable = true;
                colvarTimeStart.IsPrimaryKey = false;
                colvarTimeStart.IsForeignKey = false;
                colvarTimeStart.IsReadOnly = false;
                
                schema.Columns.Add(colvarTimeStart);
                
                TableSchema.TableColumn colvarTimeEnd = new TableSchema.TableColumn(schema);
                // Same settings as TimeStart: nullable Int32. Nothing in this class relates the
                // two values, so no order between start and end is checked here.
                colvarTimeEnd.ColumnName = "TimeEnd";
                colvarTimeEnd.DataType = DbType.Int32;
                colvarTimeEnd.MaxLength = 0;
                colvarTimeEnd.AutoIncrement = false;
                colvarTimeEnd.IsNullable = true;
                colvarTimeEnd.IsPrimaryKey = false;
                colvarTimeEnd.IsForeignKey = false;
                colvarTimeEnd.IsReadOnly = false;
                
                schema.Columns.Add(colvarTimeEnd);
                
                TableSchema.TableColumn colvarPageNumber = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. Pages, added later, is a separate column with
                // the same type.
                colvarPageNumber.ColumnName = "PageNumber";
                colvarPageNumber.DataType = DbType.Int32;
                colvarPageNumber.MaxLength = 0;
                colvarPageNumber.AutoIncrement = false;
                colvarPageNumber.IsNullable = true;
                colvarPageNumber.IsPrimaryKey = false;
                colvarPageNumber.IsForeignKey = false;
                colvarPageNumber.IsReadOnly = false;
                
                schema.Columns.Add(colvarPageNumber);
                
                TableSchema.TableColumn colvarInternetBodyCode = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. The text column InternetBodyName is the last
                // column added to the schema.
                colvarInternetBodyCode.ColumnName = "InternetBodyCode";
                colvarInternetBodyCode.DataType = DbType.Int32;
                colvarInternetBodyCode.MaxLength = 0;
                colvarInternetBodyCode.AutoIncrement = false;
                colvarInternetBodyCode.IsNullable = true;
                colvarInternetBodyCode.IsPrimaryKey = false;
                colvarInternetBodyCode.IsForeignKey = false;
                colvarInternetBodyCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarInternetBodyCode);
                
                TableSchema.TableColumn colvarTipology = new TableSchema.TableColumn(schema);
                // The shortest text column: AnsiString capped at 5 characters and nullable. The
                // property and the Columns entry use exactly the same spelling, so all three must
                // change together.
                colvarTipology.ColumnName = "Tipology";
                colvarTipology.DataType = DbType.AnsiString;
                colvarTipology.MaxLength = 5;
                colvarTipology.AutoIncrement = false;
                colvarTipology.IsNullable = true;
                colvarTipology.IsPrimaryKey = false;
                colvarTipology.IsForeignKey = false;
                colvarTipology.IsReadOnly = false;
                
                schema.Columns.Add(colvarTipology);
                
                TableSchema.TableColumn colvarRealCost = new TableSchema.TableColumn(schema);
                // DbType.Currency maps to System.Decimal in ADO.NET, which is why the property is
                // decimal? rather than double. Decimal keeps base-ten amounts exact, so 0.10 plus
                // 0.20 gives exactly 0.30.
                colvarRealCost.ColumnName = "RealCost";
                colvarRealCost.DataType = DbType.Currency;
                colvarRealCost.MaxLength = 0;
                colvarRealCost.AutoIncrement = false;
                colvarRealCost.IsNullable = true;
                colvarRealCost.IsPrimaryKey = false;
                colvarRealCost.IsForeignKey = false;
                colvarRealCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarRealCost);
                
                TableSchema.TableColumn colvarWide = new TableSchema.TableColumn(schema);
                // DbType.Double is 64-bit binary floating point, and the property is double?. A
                // value such as 12.5 is held exactly, while 0.1 is held only approximately.
                colvarWide.ColumnName = "Wide";
                colvarWide.DataType = DbType.Double;
                colvarWide.MaxLength = 0;
                colvarWide.AutoIncrement = false;
                colvarWide.IsNullable = true;
                colvarWide.IsPrimaryKey = false;
                colvarWide.IsForeignKey = false;
                colvarWide.IsReadOnly = false;
                
                schema.Columns.Add(colvarWide);
                
                TableSchema.TableColumn colvarPageType = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. It is distinct from PageNumber and Pages, each
                // of which is its own column.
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
                // Double like Wide, exposed as double?. The property named Length on this record
                // returns this column's value.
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
                // Holds text even though it is named as a code: nullable AnsiString up to 300
                // characters, exposed as string.
                colvarClassCode.ColumnName = "ClassCode";
                colvarClassCode.DataType = DbType.AnsiString;
                colvarClassCode.MaxLength = 300;
                colvarClassCode.AutoIncrement = false;
                colvarClassCode.IsNullable = true;
                colvarClassCode.IsPrimaryKey = false;
                colvarClassCode.IsForeignKey = false;
                colvarClassCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarClassCode);
                
                TableSchema.TableColumn colvarPages = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. It is a separate column from PageNumber.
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
                // Nullable AnsiString up to 300 characters, the same size as ClassCode, exposed as
                // string.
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
                // Nullable Int32 exposed as int?. The text column ColorName is added near the end
                // of the list.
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
                // Nullable Int32 exposed as int?. IsForeignKey is false here, as on every column,
                // so no relation to another table is described in this schema.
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
                // Declared not nullable, so unlike ProductID just above, the property is a plain
                // int.
                colvarProdVersionID.ColumnName = "ProdVersionID";
                colvarProdVersionID.DataType = DbType.Int32;
                colvarProdVersionID.MaxLength = 0;
                colvarProdVersionID.AutoIncrement = false;
                colvarProdVersionID.IsNullable = false;
                colvarProdVersionID.IsPrimaryKey = false;
                colvarProdVersionID.IsForeignKey = false;
                colvarProdVersionID.IsReadOnly = false;
                
                schema.Columns.Add(colvarProdVersionID);
                
                TableSchema.TableColumn colvarCategoryID = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. CategoryCode and CategoryName are separate
                // columns added later.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable Int32 exposed as int?. SectorCode and SectorName appear further down as
                // their own columns.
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
                // Nullable Int32 exposed as int?. It is distinct from BrandCode, which is a
                // separate column added later.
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
                // Nullable Int32 exposed as int?.
                colvarAdvertiserID.ColumnName = "AdvertiserID";
                colvarAdvertiserID.DataType = DbType.Int32;
                colvarAdvertiserID.MaxLength = 0;
                colvarAdvertiserID.AutoIncrement = false;
                colvarAdvertiserID.IsNullable = true;
                colvarAdvertiserID.IsPrimaryKey = false;
                colvarAdvertiserID.IsForeignKey = false;
                colvarAdvertiserID.IsReadOnly = false;
                
                schema.Columns.Add(colvarAdvertiserID);
                
                TableSchema.TableColumn colvarImageName = new TableSchema.TableColumn(schema);
                // The only column declared as DbType.String, which is Unicode text, while every
                // other text column is AnsiString. Its limit is 50 characters.
                colvarImageName.ColumnName = "ImageName";
                colvarImageName.DataType = DbType.String;
                colvarImageName.MaxLength = 50;
                colvarImageName.AutoIncrement = false;
                colvarImageName.IsNullable = true;
                colvarImageName.IsPrimaryKey = false;
                colvarImageName.IsForeignKey = false;
                colvarImageName.IsReadOnly = false;
                
                schema.Columns.Add(colvarImageName);
                
                TableSchema.TableColumn colvarAgencyID = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?. AgencyCode and AgencyName come later as separate
                // columns.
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
                // Not nullable, so the property is DateTime rather than DateTime?. It is one of
                // the four required columns.
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                
                schema.Columns.Add(colvarDateAdded);
                
                TableSchema.TableColumn colvarDateModified = new TableSchema.TableColumn(schema);
                // Not nullable, like DateAdded, so the property is a plain DateTime.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable Int32 exposed as int?. It is a separate column from the required
                // ProdVersionID.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString with a size of 500 characters. It shares the widest text
                // size with SubSectorName.
                colvarSectorName.ColumnName = "SectorName";
                colvarSectorName.DataType = DbType.AnsiString;
                colvarSectorName.MaxLength = 500;
                colvarSectorName.AutoIncrement = false;
                colvarSectorName.IsNullable = true;
                colvarSectorName.IsPrimaryKey = false;
                colvarSectorName.IsForeignKey = false;
                colvarSectorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarSectorName);
                
                TableSchema.TableColumn colvarSubSectorCode = new TableSchema.TableColumn(schema);
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString of 500 characters, the same as SectorName and the widest in
                // this view.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable Int32 exposed as int?.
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
                // Nullable AnsiString up to 255 characters, exposed as string.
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
                // Nullable AnsiString up to 50 characters, exposed as string.
                colvarColorName.ColumnName = "ColorName";
                colvarColorName.DataType = DbType.AnsiString;
                colvarColorName.MaxLength = 50;
                colvarColorName.AutoIncrement = false;
                colvarColorName.IsNullable = true;
                colvarColorName.IsPrimaryKey = false;
                colvarColorName.IsForeignKey = false;
                colvarColorName.IsReadOnly = false;
                
                schema.Columns.Add(colvarColorName);
                
                TableSchema.TableColumn colvarInternetBodyName = new TableSchema.TableColumn(schema);
                // The last column added: nullable AnsiString up to 200 characters. After it the
                // schema holds all 49 columns.
                colvarInternetBodyName.ColumnName = "InternetBodyName";
                colvarInternetBodyName.DataType = DbType.AnsiString;
                colvarInternetBodyName.MaxLength = 200;
                colvarInternetBodyName.AutoIncrement = false;
                colvarInternetBodyName.IsNullable = true;
                colvarInternetBodyName.IsPrimaryKey = false;
                colvarInternetBodyName.IsForeignKey = false;
                colvarInternetBodyName.IsReadOnly = false;
                
                schema.Columns.Add(colvarInternetBodyName);
                
                
                // Assigned only after every column has been added. The provider registration that
                // follows stores the schema under the key vInternetLog. On any later run the guard
                // at the top skips both the assignment and the registration.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vInternetLog",schema);
            }
        }
        #endregion
        
        #region Props
        
          
        /// <summary>
        /// Every property below is a thin pass-through. The getter calls GetColumnValue with the
        /// column name and the property's own type, and the setter calls SetColumnValue with the
        /// same name. The accessors themselves do no checking.
        /// </summary>
        [XmlAttribute("MediaTypeName")]
        [Bindable(true)]
        public string MediaTypeName 
	    {
		    get
		    {
			    // The name string must match a ColumnName added in GetTableSchema. The literal is
			    // written out here rather than taken from Columns.MediaTypeName.
			    return GetColumnValue<string>("MediaTypeName");
		    }
            set 
		    {
			    // Hands the value to the base record under the same column name that the getter
			    // reads, so a value that is set can be read back through this property.
			    SetColumnValue("MediaTypeName", value);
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
        /// Typed as int, not int?, which matches IsNullable false for this column in the schema.
        /// </summary>
        [XmlAttribute("InternetLogID")]
        [Bindable(true)]
        public int InternetLogID 
	    {
		    get
		    {
			    // Read with type int, matching the property. Only the four required columns are
			    // read with a non-nullable type.
			    return GetColumnValue<int>("InternetLogID");
		    }
            set 
		    {
			    SetColumnValue("InternetLogID", value);
            }
        }
	      
        [XmlAttribute("CountryID")]
        [Bindable(true)]
        public byte? CountryID 
	    {
		    get
		    {
			    // Read with type byte?, matching the DbType.Byte column, so the 0 to 255 range
			    // applies.
			    return GetColumnValue<byte?>("CountryID");
		    }
            set 
		    {
			    SetColumnValue("CountryID", value);
            }
        }
	      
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
	      
        [XmlAttribute("InternetBodyCode")]
        [Bindable(true)]
        public int? InternetBodyCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("InternetBodyCode");
		    }
            set 
		    {
			    SetColumnValue("InternetBodyCode", value);
            }
        }
	      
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
	      
        [XmlAttribute("RealCost")]
        [Bindable(true)]
        public decimal? RealCost 
	    {
		    get
		    {
			    // Read as decimal?, the .NET type that corresponds to DbType.Currency.
			    return GetColumnValue<decimal?>("RealCost");
		    }
            set 
		    {
			    SetColumnValue("RealCost", value);
            }
        }
	      
        [XmlAttribute("Wide")]
        [Bindable(true)]
        public double? Wide 
	    {
		    get
		    {
			    // Read as double?, matching DbType.Double in the schema.
			    return GetColumnValue<double?>("Wide");
		    }
            set 
		    {
			    SetColumnValue("Wide", value);
            }
        }
	      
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
	      
        [XmlAttribute("ProdVersionID")]
        [Bindable(true)]
        public int ProdVersionID 
	    {
		    get
		    {
			    // Read as a non-nullable int, consistent with ProdVersionID being declared not
			    // nullable.
			    return GetColumnValue<int>("ProdVersionID");
		    }
            set 
		    {
			    SetColumnValue("ProdVersionID", value);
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
	      
        [XmlAttribute("ImageName")]
        [Bindable(true)]
        public string ImageName 
	    {
		    get
		    {
			    // Read as string, the same .NET type as the AnsiString columns, even though this
			    // column is declared Unicode.
			    return GetColumnValue<string>("ImageName");
		    }
            set 
		    {
			    SetColumnValue("ImageName", value);
            }
        }
	      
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
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // Read as a non-nullable DateTime, which matches IsNullable false for DateAdded.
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
			    // Read as a non-nullable DateTime, the same as DateAdded.
			    return GetColumnValue<DateTime>("DateModified");
		    }
            set 
		    {
			    SetColumnValue("DateModified", value);
            }
        }
	      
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
			    return GetColumnValue<string>("ProductName");
		    }
            set 
		    {
			    SetColumnValue("ProductName", value);
            }
        }
	      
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
	      
        [XmlAttribute("InternetBodyName")]
        [Bindable(true)]
        public string InternetBodyName 
	    {
		    get
		    {
			    return GetColumnValue<string>("InternetBodyName");
		    }
            set 
		    {
			    SetColumnValue("InternetBodyName", value);
            }
        }
	    #endregion

        #region Columns Struct
        /// <summary>
        /// Holds the 49 column names as static strings, for code that needs a name at run time,
        /// such as the two-argument constructor. Each value equals the matching ColumnName in
        /// GetTableSchema and the literal used in the matching property.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// The Columns fields follow the same order as the Add calls in GetTableSchema.
            /// </summary>
            public static string MediaTypeName = "MediaTypeName";
            
            public static string MediaName = "MediaName";
            
            public static string MediaTypeCode = "MediaTypeCode";
            
            /// <summary>
            /// Suited as the columnName argument to the two-argument constructor, as in new
            /// VInternetLog(VInternetLog.Columns.InternetLogID, 42).
            /// </summary>
            public static string InternetLogID = "InternetLogID";
            
            public static string CountryID = "CountryID";
            
            public static string RFDate = "RFDate";
            
            public static string MediaCode = "MediaCode";
            
            public static string TimeStart = "TimeStart";
            
            public static string TimeEnd = "TimeEnd";
            
            public static string PageNumber = "PageNumber";
            
            public static string InternetBodyCode = "InternetBodyCode";
            
            public static string Tipology = "Tipology";
            
            public static string RealCost = "RealCost";
            
            public static string Wide = "Wide";
            
            public static string PageType = "PageType";
            
            public static string Length = "Length";
            
            public static string ClassCode = "ClassCode";
            
            public static string Pages = "Pages";
            
            public static string Measure = "Measure";
            
            public static string ColorCode = "ColorCode";
            
            public static string ProductID = "ProductID";
            
            public static string ProdVersionID = "ProdVersionID";
            
            public static string CategoryID = "CategoryID";
            
            public static string SubSectorID = "SubSectorID";
            
            public static string SectorID = "SectorID";
            
            public static string BrandID = "BrandID";
            
            public static string AdvertiserID = "AdvertiserID";
            
            public static string ImageName = "ImageName";
            
            public static string AgencyID = "AgencyID";
            
            public static string DateAdded = "DateAdded";
            
            public static string DateModified = "DateModified";
            
            public static string BrandCode = "BrandCode";
            
            public static string BrandName = "BrandName";
            
            public static string ProductCode = "ProductCode";
            
            public static string ProductName = "ProductName";
            
            public static string ProdVersionCode = "ProdVersionCode";
            
            public static string ProdVersionName = "ProdVersionName";
            
            public static string SectorCode = "SectorCode";
            
            public static string SectorName = "SectorName";
            
            public static string SubSectorCode = "SubSectorCode";
            
            public static string SubSectorName = "SubSectorName";
            
            public static string CategoryCode = "CategoryCode";
            
            public static string CategoryName = "CategoryName";
            
            public static string AgencyCode = "AgencyCode";
            
            public static string AgencyName = "AgencyName";
            
            public static string AdvertiserCode = "AdvertiserCode";
            
            public static string AdvertiserName = "AdvertiserName";
            
            public static string ColorName = "ColorName";
            
            public static string InternetBodyName = "InternetBodyName";
        }
        #endregion
        
		#region Props
		  
		#endregion
		#region Constructors
        /// <summary>
        /// Creates a new empty record. The schema is prepared first, then the base SetDefaults
        /// runs, then MarkNew.
        /// </summary>
        public VInternetLog()
        {
            // Runs before the defaulting and loading calls in each constructor, so BaseSchema is
            // in place when the base class uses it.
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }

        /// <summary>
        /// When useDatabaseDefaults is true, the base ForceDefaults runs. When it is false, no
        /// defaulting call is made at all, unlike the parameterless constructor, which always calls
        /// SetDefaults. In both cases the record is marked new.
        /// </summary>
        public VInternetLog(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
				ForceDefaults();
            MarkNew();
        }
        
		/// <summary>
		/// Passes keyID straight to the base LoadByKey after the schema is prepared. MarkNew is not
		/// called on this path.
		/// </summary>
		public VInternetLog(object keyID)
        {
            SetSQLProps();
            LoadByKey(keyID);
        }
        /// <summary>
        /// Loads through LoadByParam, which takes one column name and one value. For example,
        /// Columns.MediaCode with 7 asks the base to load the record whose MediaCode is 7. MarkNew
        /// is not called here either.
        /// </summary>
        public VInternetLog(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName, columnValue);
        }
		#endregion
		#region Methods

		#region Noneditable Query Methods
		/// <summary>
		/// Each call returns a new SubSonic.Query. It reads Schema rather than BaseSchema, so the
		/// column layout is built even if no VInternetLog has been constructed yet.
		/// </summary>
		public static SubSonic.Query CreateQuery()
        {
            return new SubSonic.Query(Schema);
        }
		#endregion
        #region ObjectDataSource support
		#endregion
		#region Misc Querys
		#endregion
        #region Typed Columns
        /// <summary>
        /// Public generic accessor that forwards to the base implementation with the same type
        /// argument. The property getters above resolve to this method, so every typed read passes
        /// through here.
        /// </summary>
        public T GetColumnValue<T>(string columnName)
        {
            return base.GetColumnValue<T>(columnName);
        }
        /// <summary>
        /// Untyped variant: asks the base for the value as object. It suits callers that hold a
        /// name from Columns but no compile-time type for that column.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }

		#endregion
		#endregion
	}
}
