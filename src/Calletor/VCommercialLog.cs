/*
 * Maps each row of the dbo.vCommercialLog view, read through the "Calletor" data provider, onto a
 * SubSonic ReadOnlyRecord with one typed property per view column. The column list is built into
 * the shared static BaseSchema and registered with the provider under the view's name. That build
 * happens either on the first read of Schema or when a constructor calls SetSQLProps, and later
 * calls reuse it. Every constructor builds or reuses the schema before it applies defaults or
 * loads a row. Properties read and write values by column-name string, and the Columns struct
 * carries the same strings for callers that build queries or lookups.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using SubSonic;

namespace Calletor
{
    /// <summary>
    /// View: vCommercialLog
    /// </summary>

    [Serializable]
    public class VCommercialLog : ReadOnlyRecord<VCommercialLog>, IReadOnlyRecord
    {
    
        #region Default Settings
        /// <summary>
        /// Set the default select function, zero parameter/default.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }
        #endregion

        #region Schema Accessor

        /// <summary>
        /// Lazy accessor for the shared column description. Static callers such as CreateQuery
        /// reach the schema only through here, so the first such call pays for building all 58
        /// columns and later calls get the cached object back.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                // BaseSchema stays null until GetTableSchema has added every column and assigned
                // it, so null here means no build has finished yet.
                if (BaseSchema == null)
                {
                    // Goes through SetSQLProps, the same entry point the constructors use, so
                    // static access and construction share one build routine.
                    SetSQLProps();
                }
                // Once the build has run, every later read returns the same schema instance
                // without touching the provider again.
                return BaseSchema;
            }
        }
        
        /// <summary>
        /// Builds the column list for the dbo.vCommercialLog view and registers it with the
        /// "Calletor" provider. The IsSchemaInitialized guard keeps repeated calls from rebuilding
        /// or re-registering it.
        /// </summary>
        private static void GetTableSchema() 
        {
            // When the guard is already true, nothing below runs. Neither BaseSchema nor the
            // provider registration is changed on a repeat call.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vCommercialLog", TableType.View, DataService.GetInstance("Calletor"));
                // The collection has to exist before the first Add below. Each TableColumn is
                // given this schema in its constructor and is then appended to this collection.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Qualifies the view with the dbo schema name, alongside the bare name
                // vCommercialLog passed to the Table constructor.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarCommercialLogID = new TableSchema.TableColumn(schema);
                // Each column block below repeats one pattern: ColumnName, DataType, MaxLength,
                // then AutoIncrement, IsNullable, IsPrimaryKey, IsForeignKey and IsReadOnly.
                // AutoIncrement, IsPrimaryKey, IsForeignKey and IsReadOnly are false for every one
                // of the 58 columns, so only the name, type, length and nullability differ.
                colvarCommercialLogID.ColumnName = "CommercialLogID";
                // DbType and property type are kept in step for every column: Int64 with long,
                // Int32 with int, Byte with byte, DateTime with DateTime, Currency with decimal,
                // Boolean with bool and AnsiString with string. A change here needs the matching
                // change to the property's GetColumnValue type argument.
                colvarCommercialLogID.DataType = DbType.Int64;
                // MaxLength is 0 for every non-string column. Only AnsiString columns carry a
                // character limit, from 5 for Typology up to 500 for SectorName and SubSectorName.
                colvarCommercialLogID.MaxLength = 0;
                colvarCommercialLogID.AutoIncrement = false;
                // Exactly four columns are non-nullable: CommercialLogID, DateAdded, DateModified
                // and MediaTypeCode. Their properties use the plain types long, DateTime, DateTime
                // and int, while every other value-type column surfaces as a nullable type.
                colvarCommercialLogID.IsNullable = false;
                colvarCommercialLogID.IsPrimaryKey = false;
                colvarCommercialLogID.IsForeignKey = false;
                colvarCommercialLogID.IsReadOnly = false;
                
                // Columns are appended in declaration order, the same order the property region
                // and the Columns struct follow. Nothing here sorts the list or checks for a
                // repeated name.
                schema.Columns.Add(colvarCommercialLogID);
                
                TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
                colvarCountryID.ColumnName = "CountryID";
                // CountryID is a Byte column, so its values range from 0 to 255 and surface as
                // byte? on the CountryID property.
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
                // RFDate is declared nullable, unlike DateAdded and DateModified further down,
                // which is why its property is DateTime? rather than DateTime.
                colvarRFDate.DataType = DbType.DateTime;
                colvarRFDate.MaxLength = 0;
                colvarRFDate.AutoIncrement = false;
                colvarRFDate.IsNullable = true;
                colvarRFDate.IsPrimaryKey = false;
                colvarRFDate.IsForeignKey = false;
                colvarRFDate.IsReadOnly = false;
                
                schema.Columns.Add(colvarRFDate);
                
                TableSchema.TableColumn colvarTimeStart = new TableSchema.TableColumn(schema);
                colvarTimeStart.ColumnName = "TimeStart";
                // TimeStart and TimeEnd are plain Int32 values. The view also exposes text forms
                // of them in TimeStartFormatted and TimeEndFormatted, and this class does no
                // conversion between the two forms.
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
                // AnsiString describes non-Unicode text. The limit of 10 characters applies to
                // TimeStartFormatted here and to TimeEndFormatted in the next block.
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
                colvarTimeEndFormatted.DataType = DbType.AnsiString;
                colvarTimeEndFormatted.MaxLength = 10;
                colvarTimeEndFormatted.AutoIncrement = false;
                colvarTimeEndFormatted.IsNullable = true;
                colvarTimeEndFormatted.IsPrimaryKey = false;
                colvarTimeEndFormatted.IsForeignKey = false;
                colvarTimeEndFormatted.IsReadOnly = false;
                
                schema.Columns.Add(colvarTimeEndFormatted);
                
                TableSchema.TableColumn colvarDuration = new TableSchema.TableColumn(schema);
                colvarDuration.ColumnName = "Duration";
                // Duration is a nullable Int32 read as the view supplies it; nothing in this class
                // derives it from TimeStart and TimeEnd.
                colvarDuration.DataType = DbType.Int32;
                colvarDuration.MaxLength = 0;
                colvarDuration.AutoIncrement = false;
                colvarDuration.IsNullable = true;
                colvarDuration.IsPrimaryKey = false;
                colvarDuration.IsForeignKey = false;
                colvarDuration.IsReadOnly = false;
                
                schema.Columns.Add(colvarDuration);
                
                TableSchema.TableColumn colvarTypology = new TableSchema.TableColumn(schema);
                colvarTypology.ColumnName = "Typology";
                colvarTypology.DataType = DbType.AnsiString;
                // Typology has the smallest string limit in this view, 5 characters.
                colvarTypology.MaxLength = 5;
                colvarTypology.AutoIncrement = false;
                colvarTypology.IsNullable = true;
                colvarTypology.IsPrimaryKey = false;
                colvarTypology.IsForeignKey = false;
                colvarTypology.IsReadOnly = false;
                
                schema.Columns.Add(colvarTypology);
                
                TableSchema.TableColumn colvarNominalCost = new TableSchema.TableColumn(schema);
                colvarNominalCost.ColumnName = "NominalCost";
                // NominalCost, RealCost and EquivalentCost are Currency columns, and all three map
                // to decimal? properties, so money values stay in a decimal type rather than
                // floating point.
                colvarNominalCost.DataType = DbType.Currency;
                colvarNominalCost.MaxLength = 0;
                colvarNominalCost.AutoIncrement = false;
                colvarNominalCost.IsNullable = true;
                colvarNominalCost.IsPrimaryKey = false;
                colvarNominalCost.IsForeignKey = false;
                colvarNominalCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarNominalCost);
                
                TableSchema.TableColumn colvarRealCost = new TableSchema.TableColumn(schema);
                colvarRealCost.ColumnName = "RealCost";
                colvarRealCost.DataType = DbType.Currency;
                colvarRealCost.MaxLength = 0;
                colvarRealCost.AutoIncrement = false;
                colvarRealCost.IsNullable = true;
                colvarRealCost.IsPrimaryKey = false;
                colvarRealCost.IsForeignKey = false;
                colvarRealCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarRealCost);
                
                TableSchema.TableColumn colvarEquivalentCost = new TableSchema.TableColumn(schema);
                colvarEquivalentCost.ColumnName = "EquivalentCost";
                colvarEquivalentCost.DataType = DbType.Currency;
                colvarEquivalentCost.MaxLength = 0;
                colvarEquivalentCost.AutoIncrement = false;
                colvarEquivalentCost.IsNullable = true;
                colvarEquivalentCost.IsPrimaryKey = false;
                colvarEquivalentCost.IsForeignKey = false;
                colvarEquivalentCost.IsReadOnly = false;
                
                schema.Columns.Add(colvarEquivalentCost);
                
                TableSchema.TableColumn colvarPositionInBreak = new TableSchema.TableColumn(schema);
                colvarPositionInBreak.ColumnName = "PositionInBreak";
                // PositionInBreak, NumberOfSpotsInBreak and TypeOfSpot share the Byte type with
                // CountryID, so each holds 0 through 255 and surfaces as byte?.
                colvarPositionInBreak.DataType = DbType.Byte;
                colvarPositionInBreak.MaxLength = 0;
                colvarPositionInBreak.AutoIncrement = false;
                colvarPositionInBreak.IsNullable = true;
                colvarPositionInBreak.IsPrimaryKey = false;
                colvarPositionInBreak.IsForeignKey = false;
                colvarPositionInBreak.IsReadOnly = false;
                
                schema.Columns.Add(colvarPositionInBreak);
                
                TableSchema.TableColumn colvarNumberOfSpotsInBreak = new TableSchema.TableColumn(schema);
                colvarNumberOfSpotsInBreak.ColumnName = "NumberOfSpotsInBreak";
                colvarNumberOfSpotsInBreak.DataType = DbType.Byte;
                colvarNumberOfSpotsInBreak.MaxLength = 0;
                colvarNumberOfSpotsInBreak.AutoIncrement = false;
                colvarNumberOfSpotsInBreak.IsNullable = true;
                colvarNumberOfSpotsInBreak.IsPrimaryKey = false;
                colvarNumberOfSpotsInBreak.IsForeignKey = false;
                colvarNumberOfSpotsInBreak.IsReadOnly = false;
                
                schema.Columns.Add(colvarNumberOfSpotsInBreak);
                
                TableSchema.TableColumn colvarTypeOfSpot = new TableSchema.TableColumn(schema);
                colvarTypeOfSpot.ColumnName = "TypeOfSpot";
                colvarTypeOfSpot.DataType = DbType.Byte;
                colvarTypeOfSpot.MaxLength = 0;
                colvarTypeOfSpot.AutoIncrement = false;
                colvarTypeOfSpot.IsNullable = true;
                colvarTypeOfSpot.IsPrimaryKey = false;
                colvarTypeOfSpot.IsForeignKey = false;
                colvarTypeOfSpot.IsReadOnly = false;
                
                schema.Columns.Add(colvarTypeOfSpot);
                
                TableSchema.TableColumn colvarTypeOfBuyCode = new TableSchema.TableColumn(schema);
                colvarTypeOfBuyCode.ColumnName = "TypeOfBuyCode";
                // From TypeOfBuyCode onward, the codes and IDs are nullable Int32 columns, each
                // exposed as int?. The one exception is MediaTypeCode, declared non-nullable.
                colvarTypeOfBuyCode.DataType = DbType.Int32;
                colvarTypeOfBuyCode.MaxLength = 0;
                colvarTypeOfBuyCode.AutoIncrement = false;
                colvarTypeOfBuyCode.IsNullable = true;
                colvarTypeOfBuyCode.IsPrimaryKey = false;
                colvarTypeOfBuyCode.IsForeignKey = false;
                colvarTypeOfBuyCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarTypeOfBuyCode);
                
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
                
                TableSchema.TableColumn colvarProgramCode = new TableSchema.TableColumn(schema);
                colvarProgramCode.ColumnName = "ProgramCode";
                colvarProgramCode.DataType = DbType.Int32;
                colvarProgramCode.MaxLength = 0;
                colvarProgramCode.AutoIncrement = false;
                colvarProgramCode.IsNullable = true;
                colvarProgramCode.IsPrimaryKey = false;
                colvarProgramCode.IsForeignKey = false;
                colvarProgramCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarProgramCode);
                
                TableSchema.TableColumn colvarProductID = new TableSchema.TableColumn(schema);
                colvarProductID.ColumnName = "ProductID";
                // ProductID through AgencyID are ID columns. Later blocks add separate Code and
                // Name columns for several of the same groupings, such as product, agency, sector,
                // brand and category, and this schema treats each of them as an independent
                // column.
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
                colvarProdVersionID.IsNullable = true;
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
                
                TableSchema.TableColumn colvarSubSector2ID = new TableSchema.TableColumn(schema);
                // SubSector2ID has no matching Code or Name column in this view, unlike
                // SubSectorID, which is paired with SubSectorCode and SubSectorName.
                colvarSubSector2ID.ColumnName = "SubSector2ID";
                colvarSubSector2ID.DataType = DbType.Int32;
                colvarSubSector2ID.MaxLength = 0;
                colvarSubSector2ID.AutoIncrement = false;
                colvarSubSector2ID.IsNullable = true;
                colvarSubSector2ID.IsPrimaryKey = false;
                colvarSubSector2ID.IsForeignKey = false;
                colvarSubSector2ID.IsReadOnly = false;
                
                schema.Columns.Add(colvarSubSector2ID);
                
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
                // DateAdded is one of the four non-nullable columns, so its property returns
                // DateTime and never null.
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
                // DateModified is likewise non-nullable, matching the plain DateTime property
                // declared for it.
                colvarDateModified.IsNullable = false;
                colvarDateModified.IsPrimaryKey = false;
                colvarDateModified.IsForeignKey = false;
                colvarDateModified.IsReadOnly = false;
                
                schema.Columns.Add(colvarDateModified);
                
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
                // Most name columns, AdvertiserName included, allow 255 characters. The exceptions
                // are MediaTypeName at 50 and SectorName and SubSectorName at 500.
                colvarAdvertiserName.MaxLength = 255;
                colvarAdvertiserName.AutoIncrement = false;
                colvarAdvertiserName.IsNullable = true;
                colvarAdvertiserName.IsPrimaryKey = false;
                colvarAdvertiserName.IsForeignKey = false;
                colvarAdvertiserName.IsReadOnly = false;
                
                schema.Columns.Add(colvarAdvertiserName);
                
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
                
                TableSchema.TableColumn colvarProgramName = new TableSchema.TableColumn(schema);
                colvarProgramName.ColumnName = "ProgramName";
                colvarProgramName.DataType = DbType.AnsiString;
                colvarProgramName.MaxLength = 255;
                colvarProgramName.AutoIncrement = false;
                colvarProgramName.IsNullable = true;
                colvarProgramName.IsPrimaryKey = false;
                colvarProgramName.IsForeignKey = false;
                colvarProgramName.IsReadOnly = false;
                
                schema.Columns.Add(colvarProgramName);
                
                TableSchema.TableColumn colvarMediaName = new TableSchema.TableColumn(schema);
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
                colvarMediaTypeCode.ColumnName = "MediaTypeCode";
                colvarMediaTypeCode.DataType = DbType.Int32;
                colvarMediaTypeCode.MaxLength = 0;
                colvarMediaTypeCode.AutoIncrement = false;
                // MediaTypeCode is the only Int32 column declared non-nullable, which is why its
                // property is int and not int?.
                colvarMediaTypeCode.IsNullable = false;
                colvarMediaTypeCode.IsPrimaryKey = false;
                colvarMediaTypeCode.IsForeignKey = false;
                colvarMediaTypeCode.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeCode);
                
                TableSchema.TableColumn colvarMediaTypeName = new TableSchema.TableColumn(schema);
                colvarMediaTypeName.ColumnName = "MediaTypeName";
                colvarMediaTypeName.DataType = DbType.AnsiString;
                // MediaTypeName is the shortest of the Name columns at 50 characters, one fifth of
                // the usual 255.
                colvarMediaTypeName.MaxLength = 50;
                colvarMediaTypeName.AutoIncrement = false;
                colvarMediaTypeName.IsNullable = true;
                colvarMediaTypeName.IsPrimaryKey = false;
                colvarMediaTypeName.IsForeignKey = false;
                colvarMediaTypeName.IsReadOnly = false;
                
                schema.Columns.Add(colvarMediaTypeName);
                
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
                
                TableSchema.TableColumn colvarTypeOfBuyName = new TableSchema.TableColumn(schema);
                colvarTypeOfBuyName.ColumnName = "TypeOfBuyName";
                colvarTypeOfBuyName.DataType = DbType.AnsiString;
                colvarTypeOfBuyName.MaxLength = 255;
                colvarTypeOfBuyName.AutoIncrement = false;
                colvarTypeOfBuyName.IsNullable = true;
                colvarTypeOfBuyName.IsPrimaryKey = false;
                colvarTypeOfBuyName.IsForeignKey = false;
                colvarTypeOfBuyName.IsReadOnly = false;
                
                schema.Columns.Add(colvarTypeOfBuyName);
                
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
                // SectorName allows 500 characters, the largest limit in the view, shared only
                // with SubSectorName.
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
                
                TableSchema.TableColumn colvarFullVideo = new TableSchema.TableColumn(schema);
                colvarFullVideo.ColumnName = "FullVideo";
                // FullVideo and ShortVideo are nullable Boolean columns, so each property can hold
                // true, false or null.
                colvarFullVideo.DataType = DbType.Boolean;
                colvarFullVideo.MaxLength = 0;
                colvarFullVideo.AutoIncrement = false;
                colvarFullVideo.IsNullable = true;
                colvarFullVideo.IsPrimaryKey = false;
                colvarFullVideo.IsForeignKey = false;
                colvarFullVideo.IsReadOnly = false;
                
                schema.Columns.Add(colvarFullVideo);
                
                TableSchema.TableColumn colvarShortVideo = new TableSchema.TableColumn(schema);
                colvarShortVideo.ColumnName = "ShortVideo";
                colvarShortVideo.DataType = DbType.Boolean;
                colvarShortVideo.MaxLength = 0;
                colvarShortVideo.AutoIncrement = false;
                colvarShortVideo.IsNullable = true;
                colvarShortVideo.IsPrimaryKey = false;
                colvarShortVideo.IsForeignKey = false;
                colvarShortVideo.IsReadOnly = false;
                
                schema.Columns.Add(colvarShortVideo);
                
                TableSchema.TableColumn colvarFullVideoFile = new TableSchema.TableColumn(schema);
                colvarFullVideoFile.ColumnName = "FullVideoFile";
                colvarFullVideoFile.DataType = DbType.AnsiString;
                // FullVideoFile and ShortVideoFile allow 100 characters. The PressFile,
                // OutDoorFile, RadioFile and CableFile columns after them allow 50.
                colvarFullVideoFile.MaxLength = 100;
                colvarFullVideoFile.AutoIncrement = false;
                colvarFullVideoFile.IsNullable = true;
                colvarFullVideoFile.IsPrimaryKey = false;
                colvarFullVideoFile.IsForeignKey = false;
                colvarFullVideoFile.IsReadOnly = false;
                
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
                
                schema.Columns.Add(colvarShortVideoFile);
                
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
                
                // CableFile is the last of the 58 columns; the Columns struct and the property
                // list end on the same name.
                schema.Columns.Add(colvarCableFile);
                
                
                // BaseSchema is assigned only after every column has been added, and before the
                // provider registration that follows. From then on, the Schema getter's null check
                // no longer triggers a build.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vCommercialLog",schema);
            }
        }
        #endregion
        
        #region Query Accessor
        /// <summary>
        /// Starts a query against this view. Reading Schema here means the column list is built
        /// first if no constructor or earlier static call has built it yet.
        /// </summary>
        public static Query CreateQuery()
        {
            // Each call returns a new Query object, while all of them share the one cached schema.
            return new Query(Schema);
        }
        #endregion
        
        #region .ctors
        /// <summary>
        /// Creates an unsaved record. It builds or reuses the schema, applies SetDefaults, then
        /// calls MarkNew. The schema step comes first so that the base-class calls after it run
        /// against an existing column list.
        /// </summary>
        public VCommercialLog()
        {
            // After the first construction or Schema read, this returns without work because of
            // the IsSchemaInitialized guard in GetTableSchema.
            SetSQLProps();
            SetDefaults();
            // MarkNew is the last step, after any defaults have been applied.
            MarkNew();
        }
        
        /// <summary>
        /// Passing false skips every default step, unlike the parameterless constructor, which
        /// always calls SetDefaults. Passing true calls ForceDefaults instead. Both paths end in
        /// MarkNew.
        /// </summary>
        public VCommercialLog(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
            {
                // ForceDefaults runs only in the true case; with false, the record starts without
                // defaults applied.
                ForceDefaults();
            }
            MarkNew();
        }
        
        /// <summary>
        /// Loads an existing row by a key value instead of creating a new record. No MarkNew call
        /// follows here, unlike the two constructors above.
        /// </summary>
        public VCommercialLog(object keyID)
        {
            SetSQLProps();
            // Runs after SetSQLProps, so the column list exists before the row is fetched into it.
            LoadByKey(keyID);
        }
        
        /// <summary>
        /// Loads a row by matching one column to a value. For example, new
        /// VCommercialLog(VCommercialLog.Columns.MediaCode, 5) looks the row up by a MediaCode of
        /// 5, and taking the name from the Columns struct keeps it identical to the schema's
        /// ColumnName.
        /// </summary>
        public VCommercialLog(string columnName, object columnValue)
        {
            SetSQLProps();
            // The column name and value are passed to the base class as given; this constructor
            // does not check that the name belongs to the schema.
            LoadByParam(columnName,columnValue);
        }
        #endregion
        
        #region Props

        
        /// <summary>
        /// Every property below follows one shape. It has an XmlAttribute carrying the column's
        /// name and Bindable(true) for data binding. Its getter calls GetColumnValue with the
        /// property's type, and its setter calls SetColumnValue with the same literal. That literal
        /// has to match the ColumnName set in GetTableSchema and the string in Columns.
        /// </summary>
        [XmlAttribute("CommercialLogID")]
        [Bindable(true)]
        public long CommercialLogID 
	    {
		    get
		    {
			    // This call resolves to the GetColumnValue<CT> declared at the end of this class,
			    // which forwards to the base implementation with the same type argument, here
			    // long.
			    return GetColumnValue<long>("CommercialLogID");
		    }
            set 
		    {
			    // The value is handed on unchanged; this class does no range, length or null
			    // checking before storing it.
			    SetColumnValue("CommercialLogID", value);
            }
        }
        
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
        
        [XmlAttribute("Duration")]
        [Bindable(true)]
        public int? Duration 
	    {
		    get
		    {
			    return GetColumnValue<int?>("Duration");
		    }
            set 
		    {
			    SetColumnValue("Duration", value);
            }
        }
        
        [XmlAttribute("Typology")]
        [Bindable(true)]
        public string Typology 
	    {
		    get
		    {
			    return GetColumnValue<string>("Typology");
		    }
            set 
		    {
			    SetColumnValue("Typology", value);
            }
        }
        
        [XmlAttribute("NominalCost")]
        [Bindable(true)]
        public decimal? NominalCost 
	    {
		    get
		    {
			    return GetColumnValue<decimal?>("NominalCost");
		    }
            set 
		    {
			    SetColumnValue("NominalCost", value);
            }
        }
        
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
        
        [XmlAttribute("EquivalentCost")]
        [Bindable(true)]
        public decimal? EquivalentCost 
	    {
		    get
		    {
			    return GetColumnValue<decimal?>("EquivalentCost");
		    }
            set 
		    {
			    SetColumnValue("EquivalentCost", value);
            }
        }
        
        [XmlAttribute("PositionInBreak")]
        [Bindable(true)]
        public byte? PositionInBreak 
	    {
		    get
		    {
			    return GetColumnValue<byte?>("PositionInBreak");
		    }
            set 
		    {
			    SetColumnValue("PositionInBreak", value);
            }
        }
        
        [XmlAttribute("NumberOfSpotsInBreak")]
        [Bindable(true)]
        public byte? NumberOfSpotsInBreak 
	    {
		    get
		    {
			    return GetColumnValue<byte?>("NumberOfSpotsInBreak");
		    }
            set 
		    {
			    SetColumnValue("NumberOfSpotsInBreak", value);
            }
        }
        
        [XmlAttribute("TypeOfSpot")]
        [Bindable(true)]
        public byte? TypeOfSpot 
	    {
		    get
		    {
			    return GetColumnValue<byte?>("TypeOfSpot");
		    }
            set 
		    {
			    SetColumnValue("TypeOfSpot", value);
            }
        }
        
        [XmlAttribute("TypeOfBuyCode")]
        [Bindable(true)]
        public int? TypeOfBuyCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("TypeOfBuyCode");
		    }
            set 
		    {
			    SetColumnValue("TypeOfBuyCode", value);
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
        
        [XmlAttribute("ProgramCode")]
        [Bindable(true)]
        public int? ProgramCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>("ProgramCode");
		    }
            set 
		    {
			    SetColumnValue("ProgramCode", value);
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
        
        [XmlAttribute("SubSector2ID")]
        [Bindable(true)]
        public int? SubSector2ID 
	    {
		    get
		    {
			    return GetColumnValue<int?>("SubSector2ID");
		    }
            set 
		    {
			    SetColumnValue("SubSector2ID", value);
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
        
        [XmlAttribute("ProgramName")]
        [Bindable(true)]
        public string ProgramName 
	    {
		    get
		    {
			    return GetColumnValue<string>("ProgramName");
		    }
            set 
		    {
			    SetColumnValue("ProgramName", value);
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
        public int MediaTypeCode 
	    {
		    get
		    {
			    return GetColumnValue<int>("MediaTypeCode");
		    }
            set 
		    {
			    SetColumnValue("MediaTypeCode", value);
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
        
        [XmlAttribute("TypeOfBuyName")]
        [Bindable(true)]
        public string TypeOfBuyName 
	    {
		    get
		    {
			    return GetColumnValue<string>("TypeOfBuyName");
		    }
            set 
		    {
			    SetColumnValue("TypeOfBuyName", value);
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
        
        [XmlAttribute("FullVideo")]
        [Bindable(true)]
        public bool? FullVideo 
	    {
		    get
		    {
			    return GetColumnValue<bool?>("FullVideo");
		    }
            set 
		    {
			    SetColumnValue("FullVideo", value);
            }
        }
        
        [XmlAttribute("ShortVideo")]
        [Bindable(true)]
        public bool? ShortVideo 
	    {
		    get
		    {
			    return GetColumnValue<bool?>("ShortVideo");
		    }
            set 
		    {
			    SetColumnValue("ShortVideo", value);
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
        
        [XmlAttribute("ShortVideoFile")]
        [Bindable(true)]
        public string ShortVideoFile 
	    {
		    get
		    {
			    return GetColumnValue<string>("ShortVideoFile");
		    }
            set 
		    {
			    SetColumnValue("ShortVideoFile", value);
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
        
        #endregion
    
        #region Columns Struct
        /// <summary>
        /// Holds the column names as static strings, one for each of the 58 schema columns and in
        /// the same order. Code that builds queries or calls the column-and-value constructor can
        /// use these instead of retyping literals. They are static fields, not constants, so their
        /// values are read at run time.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// CommercialLogID is the only Int64 column and one of the four non-nullable ones.
            /// </summary>
            public static string CommercialLogID = @"CommercialLogID";
            public static string CountryID = @"CountryID";
            public static string RFDate = @"RFDate";
            public static string TimeStart = @"TimeStart";
            public static string TimeEnd = @"TimeEnd";
            public static string TimeStartFormatted = @"TimeStartFormatted";
            public static string TimeEndFormatted = @"TimeEndFormatted";
            public static string Duration = @"Duration";
            public static string Typology = @"Typology";
            public static string NominalCost = @"NominalCost";
            public static string RealCost = @"RealCost";
            public static string EquivalentCost = @"EquivalentCost";
            public static string PositionInBreak = @"PositionInBreak";
            public static string NumberOfSpotsInBreak = @"NumberOfSpotsInBreak";
            public static string TypeOfSpot = @"TypeOfSpot";
            public static string TypeOfBuyCode = @"TypeOfBuyCode";
            public static string MediaCode = @"MediaCode";
            public static string ProgramCode = @"ProgramCode";
            public static string ProductID = @"ProductID";
            public static string ProdVersionID = @"ProdVersionID";
            public static string CategoryID = @"CategoryID";
            public static string SectorID = @"SectorID";
            public static string SubSectorID = @"SubSectorID";
            public static string SubSector2ID = @"SubSector2ID";
            public static string BrandID = @"BrandID";
            public static string AdvertiserID = @"AdvertiserID";
            public static string AgencyID = @"AgencyID";
            /// <summary>
            /// DateAdded and DateModified name the two non-nullable DateTime columns.
            /// </summary>
            public static string DateAdded = @"DateAdded";
            public static string DateModified = @"DateModified";
            public static string AdvertiserCode = @"AdvertiserCode";
            public static string AdvertiserName = @"AdvertiserName";
            public static string AgencyName = @"AgencyName";
            public static string ProductCode = @"ProductCode";
            public static string ProductName = @"ProductName";
            public static string ProgramName = @"ProgramName";
            public static string MediaName = @"MediaName";
            /// <summary>
            /// MediaTypeCode names the one non-nullable Int32 column.
            /// </summary>
            public static string MediaTypeCode = @"MediaTypeCode";
            public static string MediaTypeName = @"MediaTypeName";
            public static string ProdVersionCode = @"ProdVersionCode";
            public static string ProdVersionName = @"ProdVersionName";
            public static string TypeOfBuyName = @"TypeOfBuyName";
            public static string AgencyCode = @"AgencyCode";
            public static string SectorCode = @"SectorCode";
            public static string SectorName = @"SectorName";
            public static string SubSectorCode = @"SubSectorCode";
            public static string SubSectorName = @"SubSectorName";
            public static string BrandCode = @"BrandCode";
            public static string BrandName = @"BrandName";
            public static string CategoryCode = @"CategoryCode";
            public static string CategoryName = @"CategoryName";
            public static string FullVideo = @"FullVideo";
            public static string ShortVideo = @"ShortVideo";
            public static string FullVideoFile = @"FullVideoFile";
            public static string ShortVideoFile = @"ShortVideoFile";
            public static string PressFile = @"PressFile";
            public static string OutDoorFile = @"OutDoorFile";
            public static string RadioFile = @"RadioFile";
            /// <summary>
            /// CableFile is the last entry, matching the last column added in GetTableSchema.
            /// </summary>
            public static string CableFile = @"CableFile";
        }
        #endregion
        
    
        #region System Default Helpers
        
        /// <summary>
        /// Public typed read that every property getter in this class binds to. Because it is
        /// declared here and is applicable to those calls, C# picks it over the base version, and
        /// it then forwards to base.GetColumnValue&lt;CT&gt; with the caller's type argument.
        /// </summary>
        public CT GetColumnValue<CT>(string columnName)
        {
            // The base qualifier makes this call reach the inherited implementation instead of
            // recursing into this method.
            return base.GetColumnValue<CT>(columnName);
        }
        
        /// <summary>
        /// Untyped read for callers that do not name a type; it asks the base for the value as
        /// object, so value-type results come back boxed.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            // Uses object as the type argument, so no conversion to a specific property type is
            // requested.
            return base.GetColumnValue<object>(columnName);
        }
        #endregion
    }
}
