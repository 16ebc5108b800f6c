/*
 * Maps rows of the dbo.OutdoorLog table, reached through the data provider registered as
 * "Calletor", onto a SubSonic ActiveRecord class. A static schema of 31 column definitions is
 * built once, on first use, and then registered with that provider. The typed properties, the
 * positional column accessors and the name constants in Columns all depend on that schema's column
 * order and names, so the three must change together. Every constructor builds the schema first
 * and then either starts a new row or loads an existing one. The static Insert and Update helpers
 * fill the columns from their arguments and save under the current web or thread user name, while
 * the explicit interface members pass straight through to the base class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Collections.Generic;
using SubSonic;
using SubSonic.Utilities;
using System.Threading;




namespace Calletor{
/// <summary>
/// Active record for one row of the dbo.OutdoorLog table on the "Calletor" provider. The static
/// schema below decides the column order, names, types and length limits that every other member of
/// this class relies on.
/// </summary>
[Serializable]
public class OutdoorLog : ActiveRecord<OutdoorLog>, IActiveRecord
{
	#region Default Settings
	
	/// <summary>
	/// Builds an unsaved row. The schema is built first because SetDefaults works on the column set
	/// that SetSQLProps produces. MarkNew comes last, so a later Save treats the row as new. Every
	/// constructor that creates a row keeps this order: schema, then defaults, then state.
	/// </summary>
	public OutdoorLog()
	{
			// Builds the shared static schema if it does not exist yet; later calls return at once
			// because GetTableSchema checks IsSchemaInitialized.
			SetSQLProps();
			
			InitSetDefaults();
			
			MarkNew();
	}
	
	/// <summary>
	/// Small wrapper used by three of the four constructors: the parameterless one, the key
	/// constructor and the column/value constructor. It applies the base class SetDefaults to the
	/// freshly built columns.
	/// </summary>
	void InitSetDefaults() { SetDefaults(); }
	
	/// <summary>
	/// Differs from the parameterless constructor in that SetDefaults is never called. With
	/// useDatabaseDefaults false the row starts with no defaults applied at all. With true,
	/// ForceDefaults is used instead. In both cases the row ends marked new, ready for an insert.
	/// </summary>
	public  OutdoorLog(bool useDatabaseDefaults)
	{
			SetSQLProps();
			
			// When this is false no default step runs, so columns start with whatever the base
			// record holds before defaults.
			if(useDatabaseDefaults)
				ForceDefaults();
			
			MarkNew();
	}
    
  	/// <summary>
  	/// Loads an existing row by its primary key, OutdoorLogID. Defaults are applied before
  	/// LoadByKey, so values read from the database are written over them. Unlike the creating
  	/// constructors, no MarkNew call follows; the row state is left to LoadByKey.
  	/// </summary>
  	public OutdoorLog(object keyID){
        	SetSQLProps();
            InitSetDefaults();
            // The key is matched against the single primary key column, OutdoorLogID at index 0 of
            // the schema.
            LoadByKey(keyID);
	}
	 
   	/// <summary>
   	/// Loads by an arbitrary column instead of the key. columnName is expected to be one of the
   	/// names in Columns, for example Columns.CarrierCode, because column lookups elsewhere in this
   	/// class go by those exact strings.
   	/// </summary>
   	public OutdoorLog(string columnName, object columnValue){
        	SetSQLProps();
            InitSetDefaults();
        	LoadByParam(columnName,columnValue);
	}
	
    /// <summary>
    /// Only makes sure the static schema exists. It is cheap to call repeatedly, because
    /// GetTableSchema does nothing once IsSchemaInitialized is true.
    /// </summary>
    protected static void SetSQLProps(){GetTableSchema();}
	    
    /// <summary>
    /// Starts a SubSonic Query on this table. Reading Schema here builds the schema first if no
    /// earlier call has done so.
    /// </summary>
    public static Query CreateQuery() { return new Query(Schema); }
		    
	#endregion
         
	#region Schema Accessor
	
	/// <summary>
	/// Lazily built shared schema. The first read that finds BaseSchema null triggers the build,
	/// and later reads return the same object. Every typed column accessor below goes through this
	/// getter, so none of them needs its own initialisation.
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
	/// Builds the table definition only while IsSchemaInitialized is false. The order of the
	/// Columns.Add calls fixes each column's index, and the typed accessors read by that position,
	/// for example DateModifiedColumn at index 30. Adding, removing or reordering a block here
	/// therefore means renumbering those accessors.
	/// </summary>
	private static void GetTableSchema() 
	{
		if(!IsSchemaInitialized)
		{
			//Schema declaration
			TableSchema.Table schema = new TableSchema.Table("OutdoorLog", TableType.Table, DataService.GetInstance("Calletor"));
			// Columns starts empty and each block below appends exactly one column. A column's
			// index therefore equals the number of blocks before it: OutdoorLogID is 0 and
			// DateModified is 30.
			schema.Columns = new TableSchema.TableColumnCollection();
			// The dbo schema name qualifies the table name when the provider addresses this table.
			schema.SchemaName = @"dbo";
			//columns
			
			TableSchema.TableColumn colvarOutdoorLogID = new TableSchema.TableColumn(schema);
			// Index 0, the identity key. AutoIncrement marks it as generated by the database. This
			// is why Insert below never assigns OutdoorLogID, while Update must be given it to
			// find the row.
			colvarOutdoorLogID.ColumnName = "OutdoorLogID";
			colvarOutdoorLogID.DataType = DbType.Int32;
			colvarOutdoorLogID.MaxLength = 0;
			colvarOutdoorLogID.AutoIncrement = true;
			// One of only three non-nullable columns, together with DateAdded and DateModified.
			colvarOutdoorLogID.IsNullable = false;
			colvarOutdoorLogID.IsPrimaryKey = true;
			colvarOutdoorLogID.IsForeignKey = false;
			colvarOutdoorLogID.IsReadOnly = false;
			colvarOutdoorLogID.DefaultSetting = @"";
			colvarOutdoorLogID.ForeignKeyTableName = "";
			schema.Columns.Add(colvarOutdoorLogID);
			
			// Index 1. DbType.Byte is why the CountryID property is byte?, so only values from 0
			// to 255 fit. It is a foreign key into Country and backs the Country property.
			TableSchema.TableColumn colvarCountryID = new TableSchema.TableColumn(schema);
			colvarCountryID.ColumnName = "CountryID";
			colvarCountryID.DataType = DbType.Byte;
			colvarCountryID.MaxLength = 0;
			colvarCountryID.AutoIncrement = false;
			colvarCountryID.IsNullable = true;
			colvarCountryID.IsPrimaryKey = false;
			colvarCountryID.IsForeignKey = true;
			colvarCountryID.IsReadOnly = false;
			colvarCountryID.DefaultSetting = @"";
			
				// The referenced table name is set only on the four foreign key blocks: Country
				// here, then Medium, Visibility and Carrier. The other columns leave it empty.
				colvarCountryID.ForeignKeyTableName = "Country";
			schema.Columns.Add(colvarCountryID);
			
			// Index 2, a nullable DbType.DateTime exposed as DateTime?.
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
			
			// Index 3, a nullable Int32 foreign key into Medium, read and written through the
			// Medium property.
			TableSchema.TableColumn colvarMediaCode = new TableSchema.TableColumn(schema);
			colvarMediaCode.ColumnName = "MediaCode";
			colvarMediaCode.DataType = DbType.Int32;
			colvarMediaCode.MaxLength = 0;
			colvarMediaCode.AutoIncrement = false;
			colvarMediaCode.IsNullable = true;
			colvarMediaCode.IsPrimaryKey = false;
			colvarMediaCode.IsForeignKey = true;
			colvarMediaCode.IsReadOnly = false;
			colvarMediaCode.DefaultSetting = @"";
			
				colvarMediaCode.ForeignKeyTableName = "Medium";
			schema.Columns.Add(colvarMediaCode);
			
			// Indexes 4 and 5 hold TimeStart and TimeEnd as nullable Int32 values. They are
			// separate columns from the text forms at indexes 6 and 7, and nothing in this class
			// keeps the two forms in step.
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
			
			// Index 6. AnsiString is non-Unicode text, and MaxLength 10 is the declared character
			// limit for this column. The same limit applies to TimeEndFormatted at index 7.
			TableSchema.TableColumn colvarTimeStartFormatted = new TableSchema.TableColumn(schema);
			colvarTimeStartFormatted.ColumnName = "TimeStartFormatted";
			colvarTimeStartFormatted.DataType = DbType.AnsiString;
			colvarTimeStartFormatted.MaxLength = 10;
			colvarTimeStartFormatted.AutoIncrement = false;
			colvarTimeStartFormatted.IsNullable = true;
			colvarTimeStartFormatted.IsPrimaryKey = false;
			colvarTimeStartFormatted.IsForeignKey = false;
			colvarTimeStartFormatted.IsReadOnly = false;
			colvarTimeStartFormatted.DefaultSetting = @"";
			colvarTimeStartFormatted.ForeignKeyTableName = "";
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
			colvarTimeEndFormatted.DefaultSetting = @"";
			colvarTimeEndFormatted.ForeignKeyTableName = "";
			schema.Columns.Add(colvarTimeEndFormatted);
			
			// Index 8, a nullable Int32.
			TableSchema.TableColumn colvarSize = new TableSchema.TableColumn(schema);
			colvarSize.ColumnName = "Size";
			colvarSize.DataType = DbType.Int32;
			colvarSize.MaxLength = 0;
			colvarSize.AutoIncrement = false;
			colvarSize.IsNullable = true;
			colvarSize.IsPrimaryKey = false;
			colvarSize.IsForeignKey = false;
			colvarSize.IsReadOnly = false;
			colvarSize.DefaultSetting = @"";
			colvarSize.ForeignKeyTableName = "";
			schema.Columns.Add(colvarSize);
			
			// Index 9, text of at most 50 characters.
			TableSchema.TableColumn colvarQuality = new TableSchema.TableColumn(schema);
			colvarQuality.ColumnName = "Quality";
			colvarQuality.DataType = DbType.AnsiString;
			colvarQuality.MaxLength = 50;
			colvarQuality.AutoIncrement = false;
			colvarQuality.IsNullable = true;
			colvarQuality.IsPrimaryKey = false;
			colvarQuality.IsForeignKey = false;
			colvarQuality.IsReadOnly = false;
			colvarQuality.DefaultSetting = @"";
			colvarQuality.ForeignKeyTableName = "";
			schema.Columns.Add(colvarQuality);
			
			// Index 10. DbType.Currency is carried as decimal? by the RealCost property.
			TableSchema.TableColumn colvarRealCost = new TableSchema.TableColumn(schema);
			colvarRealCost.ColumnName = "RealCost";
			colvarRealCost.DataType = DbType.Currency;
			colvarRealCost.MaxLength = 0;
			colvarRealCost.AutoIncrement = false;
			colvarRealCost.IsNullable = true;
			colvarRealCost.IsPrimaryKey = false;
			colvarRealCost.IsForeignKey = false;
			colvarRealCost.IsReadOnly = false;
			colvarRealCost.DefaultSetting = @"";
			colvarRealCost.ForeignKeyTableName = "";
			schema.Columns.Add(colvarRealCost);
			
			// Index 11, a single AnsiString column of at most 50 characters.
			TableSchema.TableColumn colvarLatLong = new TableSchema.TableColumn(schema);
			colvarLatLong.ColumnName = "LatLong";
			colvarLatLong.DataType = DbType.AnsiString;
			colvarLatLong.MaxLength = 50;
			colvarLatLong.AutoIncrement = false;
			colvarLatLong.IsNullable = true;
			colvarLatLong.IsPrimaryKey = false;
			colvarLatLong.IsForeignKey = false;
			colvarLatLong.IsReadOnly = false;
			colvarLatLong.DefaultSetting = @"";
			colvarLatLong.ForeignKeyTableName = "";
			schema.Columns.Add(colvarLatLong);
			
			// Indexes 12, 13 and 14 are nullable Int32 counts and types with no foreign key.
			TableSchema.TableColumn colvarNoOfAds = new TableSchema.TableColumn(schema);
			colvarNoOfAds.ColumnName = "NoOfAds";
			colvarNoOfAds.DataType = DbType.Int32;
			colvarNoOfAds.MaxLength = 0;
			colvarNoOfAds.AutoIncrement = false;
			colvarNoOfAds.IsNullable = true;
			colvarNoOfAds.IsPrimaryKey = false;
			colvarNoOfAds.IsForeignKey = false;
			colvarNoOfAds.IsReadOnly = false;
			colvarNoOfAds.DefaultSetting = @"";
			colvarNoOfAds.ForeignKeyTableName = "";
			schema.Columns.Add(colvarNoOfAds);
			
			TableSchema.TableColumn colvarTotalAdsInThatLocation = new TableSchema.TableColumn(schema);
			colvarTotalAdsInThatLocation.ColumnName = "TotalAdsInThatLocation";
			colvarTotalAdsInThatLocation.DataType = DbType.Int32;
			colvarTotalAdsInThatLocation.MaxLength = 0;
			colvarTotalAdsInThatLocation.AutoIncrement = false;
			colvarTotalAdsInThatLocation.IsNullable = true;
			colvarTotalAdsInThatLocation.IsPrimaryKey = false;
			colvarTotalAdsInThatLocation.IsForeignKey = false;
			colvarTotalAdsInThatLocation.IsReadOnly = false;
			colvarTotalAdsInThatLocation.DefaultSetting = @"";
			colvarTotalAdsInThatLocation.ForeignKeyTableName = "";
			schema.Columns.Add(colvarTotalAdsInThatLocation);
			
			TableSchema.TableColumn colvarTypeOfAds = new TableSchema.TableColumn(schema);
			colvarTypeOfAds.ColumnName = "TypeOfAds";
			colvarTypeOfAds.DataType = DbType.Int32;
			colvarTypeOfAds.MaxLength = 0;
			colvarTypeOfAds.AutoIncrement = false;
			colvarTypeOfAds.IsNullable = true;
			colvarTypeOfAds.IsPrimaryKey = false;
			colvarTypeOfAds.IsForeignKey = false;
			colvarTypeOfAds.IsReadOnly = false;
			colvarTypeOfAds.DefaultSetting = @"";
			colvarTypeOfAds.ForeignKeyTableName = "";
			schema.Columns.Add(colvarTypeOfAds);
			
			// Index 15, a foreign key into Visibility, used by the Visibility property.
			TableSchema.TableColumn colvarVisibilityCode = new TableSchema.TableColumn(schema);
			colvarVisibilityCode.ColumnName = "VisibilityCode";
			colvarVisibilityCode.DataType = DbType.Int32;
			colvarVisibilityCode.MaxLength = 0;
			colvarVisibilityCode.AutoIncrement = false;
			colvarVisibilityCode.IsNullable = true;
			colvarVisibilityCode.IsPrimaryKey = false;
			colvarVisibilityCode.IsForeignKey = true;
			colvarVisibilityCode.IsReadOnly = false;
			colvarVisibilityCode.DefaultSetting = @"";
			
				colvarVisibilityCode.ForeignKeyTableName = "Visibility";
			schema.Columns.Add(colvarVisibilityCode);
			
			// Index 16, a nullable DateTime.
			TableSchema.TableColumn colvarVerificationDate = new TableSchema.TableColumn(schema);
			colvarVerificationDate.ColumnName = "VerificationDate";
			colvarVerificationDate.DataType = DbType.DateTime;
			colvarVerificationDate.MaxLength = 0;
			colvarVerificationDate.AutoIncrement = false;
			colvarVerificationDate.IsNullable = true;
			colvarVerificationDate.IsPrimaryKey = false;
			colvarVerificationDate.IsForeignKey = false;
			colvarVerificationDate.IsReadOnly = false;
			colvarVerificationDate.DefaultSetting = @"";
			colvarVerificationDate.ForeignKeyTableName = "";
			schema.Columns.Add(colvarVerificationDate);
			
			// Index 17, text of at most 50 characters.
			TableSchema.TableColumn colvarVerificationDesc = new TableSchema.TableColumn(schema);
			colvarVerificationDesc.ColumnName = "VerificationDesc";
			colvarVerificationDesc.DataType = DbType.AnsiString;
			colvarVerificationDesc.MaxLength = 50;
			colvarVerificationDesc.AutoIncrement = false;
			colvarVerificationDesc.IsNullable = true;
			colvarVerificationDesc.IsPrimaryKey = false;
			colvarVerificationDesc.IsForeignKey = false;
			colvarVerificationDesc.IsReadOnly = false;
			colvarVerificationDesc.DefaultSetting = @"";
			colvarVerificationDesc.ForeignKeyTableName = "";
			schema.Columns.Add(colvarVerificationDesc);
			
			// Index 18, a foreign key into Carrier. It is the column the Carrier property reads
			// and writes.
			TableSchema.TableColumn colvarCarrierCode = new TableSchema.TableColumn(schema);
			colvarCarrierCode.ColumnName = "CarrierCode";
			colvarCarrierCode.DataType = DbType.Int32;
			colvarCarrierCode.MaxLength = 0;
			colvarCarrierCode.AutoIncrement = false;
			colvarCarrierCode.IsNullable = true;
			colvarCarrierCode.IsPrimaryKey = false;
			colvarCarrierCode.IsForeignKey = true;
			colvarCarrierCode.IsReadOnly = false;
			colvarCarrierCode.DefaultSetting = @"";
			
				colvarCarrierCode.ForeignKeyTableName = "Carrier";
			schema.Columns.Add(colvarCarrierCode);
			
			// Indexes 19 through 26 are plain nullable Int32 columns with IsForeignKey false. So,
			// unlike CarrierCode, none of them gets a related-record property in this class.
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
			
			TableSchema.TableColumn colvarAgencyID = new TableSchema.TableColumn(schema);
			colvarAgencyID.ColumnName = "AgencyID";
			colvarAgencyID.DataType = DbType.Int32;
			colvarAgencyID.MaxLength = 0;
			colvarAgencyID.AutoIncrement = false;
			colvarAgencyID.IsNullable = true;
			colvarAgencyID.IsPrimaryKey = false;
			colvarAgencyID.IsForeignKey = false;
			colvarAgencyID.IsReadOnly = false;
			colvarAgencyID.DefaultSetting = @"";
			colvarAgencyID.ForeignKeyTableName = "";
			schema.Columns.Add(colvarAgencyID);
			
			// Index 27, the longest text column, with a declared limit of 300 characters.
			TableSchema.TableColumn colvarBetweenAvenue = new TableSchema.TableColumn(schema);
			colvarBetweenAvenue.ColumnName = "BetweenAvenue";
			colvarBetweenAvenue.DataType = DbType.AnsiString;
			colvarBetweenAvenue.MaxLength = 300;
			colvarBetweenAvenue.AutoIncrement = false;
			colvarBetweenAvenue.IsNullable = true;
			colvarBetweenAvenue.IsPrimaryKey = false;
			colvarBetweenAvenue.IsForeignKey = false;
			colvarBetweenAvenue.IsReadOnly = false;
			colvarBetweenAvenue.DefaultSetting = @"";
			colvarBetweenAvenue.ForeignKeyTableName = "";
			schema.Columns.Add(colvarBetweenAvenue);
			
			// Index 28, a nullable Int32.
			TableSchema.TableColumn colvarPhotoCode = new TableSchema.TableColumn(schema);
			colvarPhotoCode.ColumnName = "PhotoCode";
			colvarPhotoCode.DataType = DbType.Int32;
			colvarPhotoCode.MaxLength = 0;
			colvarPhotoCode.AutoIncrement = false;
			colvarPhotoCode.IsNullable = true;
			colvarPhotoCode.IsPrimaryKey = false;
			colvarPhotoCode.IsForeignKey = false;
			colvarPhotoCode.IsReadOnly = false;
			colvarPhotoCode.DefaultSetting = @"";
			colvarPhotoCode.ForeignKeyTableName = "";
			schema.Columns.Add(colvarPhotoCode);
			
			// Index 29, not nullable, with the SQL Server default (getdate()) recorded in
			// DefaultSetting. The Insert and Update helpers below still always assign it from
			// their DateTime argument.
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
			
			// Index 30, the last of the 31 columns. It is built like DateAdded: not nullable and
			// recording (getdate()) as its default.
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
			
			
			// BaseSchema is set only after all 31 columns are added, so the Schema getter stops
			// rebuilding only once the table is complete. Registering under the name "OutdoorLog"
			// lets the Calletor provider resolve this table by name in later queries.
			BaseSchema = schema;
			//add this schema to the provider
			//so we can query it later
			DataService.Providers["Calletor"].AddSchema("OutdoorLog",schema);
		}
	}
	#endregion
	
	#region Props
	
	  
	/// <summary>
	/// Every property below reads and writes through the base record's column values by name, using
	/// the constants in Columns. The XmlAttribute names repeat those constants, so serialized
	/// attributes use the database column names. This key is a plain int because the column is not
	/// nullable, and Update sets it to pick the row.
	/// </summary>
	[XmlAttribute("OutdoorLogID")]
	[Bindable(true)]
	public int OutdoorLogID 
	{
		get { return GetColumnValue<int>(Columns.OutdoorLogID); }
		set { SetColumnValue(Columns.OutdoorLogID, value); }
	}
	  
	/// <summary>
	/// byte? follows from DbType.Byte in the schema; null means the row has no country.
	/// </summary>
	[XmlAttribute("CountryID")]
	[Bindable(true)]
	public byte? CountryID 
	{
		get { return GetColumnValue<byte?>(Columns.CountryID); }
		set { SetColumnValue(Columns.CountryID, value); }
	}
	  
	/// <summary>
	/// Nullable columns surface as nullable C# types, so a database null reads back as null, not as
	/// a default value.
	/// </summary>
	[XmlAttribute("RFDate")]
	[Bindable(true)]
	public DateTime? RFDate 
	{
		get { return GetColumnValue<DateTime?>(Columns.RFDate); }
		set { SetColumnValue(Columns.RFDate, value); }
	}
	  
	[XmlAttribute("MediaCode")]
	[Bindable(true)]
	public int? MediaCode 
	{
		get { return GetColumnValue<int?>(Columns.MediaCode); }
		set { SetColumnValue(Columns.MediaCode, value); }
	}
	  
	[XmlAttribute("TimeStart")]
	[Bindable(true)]
	public int? TimeStart 
	{
		get { return GetColumnValue<int?>(Columns.TimeStart); }
		set { SetColumnValue(Columns.TimeStart, value); }
	}
	  
	[XmlAttribute("TimeEnd")]
	[Bindable(true)]
	public int? TimeEnd 
	{
		get { return GetColumnValue<int?>(Columns.TimeEnd); }
		set { SetColumnValue(Columns.TimeEnd, value); }
	}
	  
	/// <summary>
	/// Strings carry no length check here. The 10-character limit lives only in the schema's
	/// MaxLength.
	/// </summary>
	[XmlAttribute("TimeStartFormatted")]
	[Bindable(true)]
	public string TimeStartFormatted 
	{
		get { return GetColumnValue<string>(Columns.TimeStartFormatted); }
		set { SetColumnValue(Columns.TimeStartFormatted, value); }
	}
	  
	[XmlAttribute("TimeEndFormatted")]
	[Bindable(true)]
	public string TimeEndFormatted 
	{
		get { return GetColumnValue<string>(Columns.TimeEndFormatted); }
		set { SetColumnValue(Columns.TimeEndFormatted, value); }
	}
	  
	[XmlAttribute("Size")]
	[Bindable(true)]
	public int? Size 
	{
		get { return GetColumnValue<int?>(Columns.Size); }
		set { SetColumnValue(Columns.Size, value); }
	}
	  
	[XmlAttribute("Quality")]
	[Bindable(true)]
	public string Quality 
	{
		get { return GetColumnValue<string>(Columns.Quality); }
		set { SetColumnValue(Columns.Quality, value); }
	}
	  
	/// <summary>
	/// decimal? matches the Currency column type declared at index 10.
	/// </summary>
	[XmlAttribute("RealCost")]
	[Bindable(true)]
	public decimal? RealCost 
	{
		get { return GetColumnValue<decimal?>(Columns.RealCost); }
		set { SetColumnValue(Columns.RealCost, value); }
	}
	  
	[XmlAttribute("LatLong")]
	[Bindable(true)]
	public string LatLong 
	{
		get { return GetColumnValue<string>(Columns.LatLong); }
		set { SetColumnValue(Columns.LatLong, value); }
	}
	  
	[XmlAttribute("NoOfAds")]
	[Bindable(true)]
	public int? NoOfAds 
	{
		get { return GetColumnValue<int?>(Columns.NoOfAds); }
		set { SetColumnValue(Columns.NoOfAds, value); }
	}
	  
	[XmlAttribute("TotalAdsInThatLocation")]
	[Bindable(true)]
	public int? TotalAdsInThatLocation 
	{
		get { return GetColumnValue<int?>(Columns.TotalAdsInThatLocation); }
		set { SetColumnValue(Columns.TotalAdsInThatLocation, value); }
	}
	  
	[XmlAttribute("TypeOfAds")]
	[Bindable(true)]
	public int? TypeOfAds 
	{
		get { return GetColumnValue<int?>(Columns.TypeOfAds); }
		set { SetColumnValue(Columns.TypeOfAds, value); }
	}
	  
	/// <summary>
	/// Shares its key with the Visibility property below, so assigning either one changes the same
	/// column.
	/// </summary>
	[XmlAttribute("VisibilityCode")]
	[Bindable(true)]
	public int? VisibilityCode 
	{
		get { return GetColumnValue<int?>(Columns.VisibilityCode); }
		set { SetColumnValue(Columns.VisibilityCode, value); }
	}
	  
	[XmlAttribute("VerificationDate")]
	[Bindable(true)]
	public DateTime? VerificationDate 
	{
		get { return GetColumnValue<DateTime?>(Columns.VerificationDate); }
		set { SetColumnValue(Columns.VerificationDate, value); }
	}
	  
	[XmlAttribute("VerificationDesc")]
	[Bindable(true)]
	public string VerificationDesc 
	{
		get { return GetColumnValue<string>(Columns.VerificationDesc); }
		set { SetColumnValue(Columns.VerificationDesc, value); }
	}
	  
	/// <summary>
	/// Shares its key with the Carrier property below, so assigning either one changes the same
	/// column.
	/// </summary>
	[XmlAttribute("CarrierCode")]
	[Bindable(true)]
	public int? CarrierCode 
	{
		get { return GetColumnValue<int?>(Columns.CarrierCode); }
		set { SetColumnValue(Columns.CarrierCode, value); }
	}
	  
	[XmlAttribute("ProdVersionID")]
	[Bindable(true)]
	public int? ProdVersionID 
	{
		get { return GetColumnValue<int?>(Columns.ProdVersionID); }
		set { SetColumnValue(Columns.ProdVersionID, value); }
	}
	  
	[XmlAttribute("ProductID")]
	[Bindable(true)]
	public int? ProductID 
	{
		get { return GetColumnValue<int?>(Columns.ProductID); }
		set { SetColumnValue(Columns.ProductID, value); }
	}
	  
	[XmlAttribute("CategoryID")]
	[Bindable(true)]
	public int? CategoryID 
	{
		get { return GetColumnValue<int?>(Columns.CategoryID); }
		set { SetColumnValue(Columns.CategoryID, value); }
	}
	  
	[XmlAttribute("SubSectorID")]
	[Bindable(true)]
	public int? SubSectorID 
	{
		get { return GetColumnValue<int?>(Columns.SubSectorID); }
		set { SetColumnValue(Columns.SubSectorID, value); }
	}
	  
	[XmlAttribute("SectorID")]
	[Bindable(true)]
	public int? SectorID 
	{
		get { return GetColumnValue<int?>(Columns.SectorID); }
		set { SetColumnValue(Columns.SectorID, value); }
	}
	  
	[XmlAttribute("BrandID")]
	[Bindable(true)]
	public int? BrandID 
	{
		get { return GetColumnValue<int?>(Columns.BrandID); }
		set { SetColumnValue(Columns.BrandID, value); }
	}
	  
	[XmlAttribute("AdvertiserID")]
	[Bindable(true)]
	public int? AdvertiserID 
	{
		get { return GetColumnValue<int?>(Columns.AdvertiserID); }
		set { SetColumnValue(Columns.AdvertiserID, value); }
	}
	  
	[XmlAttribute("AgencyID")]
	[Bindable(true)]
	public int? AgencyID 
	{
		get { return GetColumnValue<int?>(Columns.AgencyID); }
		set { SetColumnValue(Columns.AgencyID, value); }
	}
	  
	/// <summary>
	/// Up to 300 characters per the schema, the widest text column in the table.
	/// </summary>
	[XmlAttribute("BetweenAvenue")]
	[Bindable(true)]
	public string BetweenAvenue 
	{
		get { return GetColumnValue<string>(Columns.BetweenAvenue); }
		set { SetColumnValue(Columns.BetweenAvenue, value); }
	}
	  
	[XmlAttribute("PhotoCode")]
	[Bindable(true)]
	public int? PhotoCode 
	{
		get { return GetColumnValue<int?>(Columns.PhotoCode); }
		set { SetColumnValue(Columns.PhotoCode, value); }
	}
	  
	/// <summary>
	/// Plain DateTime, without ?, because the column is declared non-nullable.
	/// </summary>
	[XmlAttribute("DateAdded")]
	[Bindable(true)]
	public DateTime DateAdded 
	{
		get { return GetColumnValue<DateTime>(Columns.DateAdded); }
		set { SetColumnValue(Columns.DateAdded, value); }
	}
	  
	/// <summary>
	/// Non-nullable like DateAdded, and assigned by both static helpers below.
	/// </summary>
	[XmlAttribute("DateModified")]
	[Bindable(true)]
	public DateTime DateModified 
	{
		get { return GetColumnValue<DateTime>(Columns.DateModified); }
		set { SetColumnValue(Columns.DateModified, value); }
	}
	
	#endregion
    
    
    #region ForeignKey Properties
	
	/// <summary>
	/// Returns a Carrier ActiveRecord object related to this OutdoorLog
	/// 
	/// </summary>
	public Calletor.Carrier Carrier
	{
		// Fetches the related carrier each time the getter is read, using the current CarrierCode.
		// Nothing is cached, so changing CarrierCode changes what the next read returns.
		get { return Calletor.Carrier.FetchByID(this.CarrierCode); }
		// Copies only the key from the given record into this row's CarrierCode column; the record
		// object itself is not kept on this instance.
		set { SetColumnValue("CarrierCode", value.CarrierCode); }
	}
	
	
	/// <summary>
	/// Returns a Country ActiveRecord object related to this OutdoorLog
	/// 
	/// </summary>
	public Calletor.Country Country
	{
		// Fetches by the current CountryID on every read; no related object is stored on this
		// instance.
		get { return Calletor.Country.FetchByID(this.CountryID); }
		// Writes the given country's CountryID into this row's column of the same name. The string
		// literal here must match Columns.CountryID.
		set { SetColumnValue("CountryID", value.CountryID); }
	}
	
	
	/// <summary>
	/// Returns a Medium ActiveRecord object related to this OutdoorLog
	/// 
	/// </summary>
	public Calletor.Medium Medium
	{
		// Looks up the medium by MediaCode, the foreign key column at index 3.
		get { return Calletor.Medium.FetchByID(this.MediaCode); }
		// Stores only the key taken from the given medium; later reads of Medium fetch again.
		set { SetColumnValue("MediaCode", value.MediaCode); }
	}
	
	
	/// <summary>
	/// Returns a Visibility ActiveRecord object related to this OutdoorLog
	/// 
	/// </summary>
	public Calletor.Visibility Visibility
	{
		// Looks up the visibility record by VisibilityCode, the foreign key column at index 15.
		get { return Calletor.Visibility.FetchByID(this.VisibilityCode); }
		// Copies the given record's VisibilityCode into this row and keeps nothing else from it.
		set { SetColumnValue("VisibilityCode", value.VisibilityCode); }
	}
	
	#endregion
	

    
    #region Typed Columns
    

    
    
    /// <summary>
    /// Typed accessors index the schema by position, so each number must match the order of
    /// Columns.Add in GetTableSchema. For example, index 18 must stay CarrierCode. Going through
    /// Schema builds the schema on first use.
    /// </summary>
    public static TableSchema.TableColumn OutdoorLogIDColumn
    {
        get { return Schema.Columns[0]; }
    }
    
    
    
    public static TableSchema.TableColumn CountryIDColumn
    {
        get { return Schema.Columns[1]; }
    }
    
    
    
    public static TableSchema.TableColumn RFDateColumn
    {
        get { return Schema.Columns[2]; }
    }
    
    
    
    public static TableSchema.TableColumn MediaCodeColumn
    {
        get { return Schema.Columns[3]; }
    }
    
    
    
    /// <summary>
    /// Index 4 pairs with TimeStartFormattedColumn at index 6; both describe the start, in numeric
    /// and text form.
    /// </summary>
    public static TableSchema.TableColumn TimeStartColumn
    {
        get { return Schema.Columns[4]; }
    }
    
    
    
    public static TableSchema.TableColumn TimeEndColumn
    {
        get { return Schema.Columns[5]; }
    }
    
    
    
    public static TableSchema.TableColumn TimeStartFormattedColumn
    {
        get { return Schema.Columns[6]; }
    }
    
    
    
    public static TableSchema.TableColumn TimeEndFormattedColumn
    {
        get { return Schema.Columns[7]; }
    }
    
    
    
    public static TableSchema.TableColumn SizeColumn
    {
        get { return Schema.Columns[8]; }
    }
    
    
    
    public static TableSchema.TableColumn QualityColumn
    {
        get { return Schema.Columns[9]; }
    }
    
    
    
    public static TableSchema.TableColumn RealCostColumn
    {
        get { return Schema.Columns[10]; }
    }
    
    
    
    public static TableSchema.TableColumn LatLongColumn
    {
        get { return Schema.Columns[11]; }
    }
    
    
    
    public static TableSchema.TableColumn NoOfAdsColumn
    {
        get { return Schema.Columns[12]; }
    }
    
    
    
    public static TableSchema.TableColumn TotalAdsInThatLocationColumn
    {
        get { return Schema.Columns[13]; }
    }
    
    
    
    public static TableSchema.TableColumn TypeOfAdsColumn
    {
        get { return Schema.Columns[14]; }
    }
    
    
    
    public static TableSchema.TableColumn VisibilityCodeColumn
    {
        get { return Schema.Columns[15]; }
    }
    
    
    
    public static TableSchema.TableColumn VerificationDateColumn
    {
        get { return Schema.Columns[16]; }
    }
    
    
    
    public static TableSchema.TableColumn VerificationDescColumn
    {
        get { return Schema.Columns[17]; }
    }
    
    
    
    /// <summary>
    /// Index 18 is the CarrierCode block, the fourth foreign key column in schema order.
    /// </summary>
    public static TableSchema.TableColumn CarrierCodeColumn
    {
        get { return Schema.Columns[18]; }
    }
    
    
    
    public static TableSchema.TableColumn ProdVersionIDColumn
    {
        get { return Schema.Columns[19]; }
    }
    
    
    
    public static TableSchema.TableColumn ProductIDColumn
    {
        get { return Schema.Columns[20]; }
    }
    
    
    
    public static TableSchema.TableColumn CategoryIDColumn
    {
        get { return Schema.Columns[21]; }
    }
    
    
    
    public static TableSchema.TableColumn SubSectorIDColumn
    {
        get { return Schema.Columns[22]; }
    }
    
    
    
    public static TableSchema.TableColumn SectorIDColumn
    {
        get { return Schema.Columns[23]; }
    }
    
    
    
    public static TableSchema.TableColumn BrandIDColumn
    {
        get { return Schema.Columns[24]; }
    }
    
    
    
    public static TableSchema.TableColumn AdvertiserIDColumn
    {
        get { return Schema.Columns[25]; }
    }
    
    
    
    public static TableSchema.TableColumn AgencyIDColumn
    {
        get { return Schema.Columns[26]; }
    }
    
    
    
    public static TableSchema.TableColumn BetweenAvenueColumn
    {
        get { return Schema.Columns[27]; }
    }
    
    
    
    public static TableSchema.TableColumn PhotoCodeColumn
    {
        get { return Schema.Columns[28]; }
    }
    
    
    
    public static TableSchema.TableColumn DateAddedColumn
    {
        get { return Schema.Columns[29]; }
    }
    
    
    
    public static TableSchema.TableColumn DateModifiedColumn
    {
        // Index 30, the highest valid index; the table has 31 columns, numbered 0 through 30.
        get { return Schema.Columns[30]; }
    }
    
    #endregion
    #region Columns Struct
	/// <summary>
	/// Column-name constants used by the properties and by callers building queries or calling the
	/// column/value constructor. Each value must equal the ColumnName set in GetTableSchema,
	/// because every lookup here goes by that exact string.
	/// </summary>
	public struct Columns
	{
		 
		 
		 
		
		/// <summary>
		/// The only key column; Update relies on this name to address the row to change.
		/// </summary>
		public static string OutdoorLogID = @"OutdoorLogID";
		
		public static string CountryID = @"CountryID";
		
		public static string RFDate = @"RFDate";
		
		public static string MediaCode = @"MediaCode";
		
		public static string TimeStart = @"TimeStart";
		
		public static string TimeEnd = @"TimeEnd";
		
		public static string TimeStartFormatted = @"TimeStartFormatted";
		
		public static string TimeEndFormatted = @"TimeEndFormatted";
		
		public static string Size = @"Size";
		
		public static string Quality = @"Quality";
		
		public static string RealCost = @"RealCost";
		
		public static string LatLong = @"LatLong";
		
		public static string NoOfAds = @"NoOfAds";
		
		public static string TotalAdsInThatLocation = @"TotalAdsInThatLocation";
		
		public static string TypeOfAds = @"TypeOfAds";
		
		public static string VisibilityCode = @"VisibilityCode";
		
		public static string VerificationDate = @"VerificationDate";
		
		public static string VerificationDesc = @"VerificationDesc";
		
		public static string CarrierCode = @"CarrierCode";
		
		public static string ProdVersionID = @"ProdVersionID";
		
		public static string ProductID = @"ProductID";
		
		public static string CategoryID = @"CategoryID";
		
		public static string SubSectorID = @"SubSectorID";
		
		public static string SectorID = @"SectorID";
		
		public static string BrandID = @"BrandID";
		
		public static string AdvertiserID = @"AdvertiserID";
		
		public static string AgencyID = @"AgencyID";
		
		public static string BetweenAvenue = @"BetweenAvenue";
		
		public static string PhotoCode = @"PhotoCode";
		
		public static string DateAdded = @"DateAdded";
		
		public static string DateModified = @"DateModified";
		
	}
	#endregion
	
	#region IActiveRecord Members
		
    /// <summary>
    /// Explicit interface members. Each one forwards to the ActiveRecord base member of the same
    /// name, so code holding an IActiveRecord or IRecordBase reference gets the base behaviour
    /// unchanged.
    /// </summary>
    SubSonic.QueryCommand IActiveRecord.GetInsertCommand(string user) {
        return base.GetInsertCommand(user);
    }

    SubSonic.QueryCommand IActiveRecord.GetUpdateCommand(string user) {
        return base.GetUpdateCommand(user);
    }

    void IActiveRecord.Save() {
        base.Save();
    }

    /// <summary>
    /// The Save overloads differ only in how the acting user is identified: none, an int, a Guid or
    /// a string. Each one passes straight through to the base.
    /// </summary>
    void IActiveRecord.Save(int lastUpdatedBy) {
        base.Save(lastUpdatedBy);
    }

    void IActiveRecord.Save(Guid userGuid) {
        base.Save(userGuid);
    }

    void IActiveRecord.Save(string user) {
        base.Save(user);
    }

    SubSonic.QueryCommand IActiveRecord.GetSaveCommand() {
        return base.GetSaveCommand();
    }

    SubSonic.QueryCommand IActiveRecord.GetSaveCommand(string user) {
        return base.GetSaveCommand(user);
    }

    SubSonic.QueryCommand IActiveRecord.GetSelectCommand() {
        return base.GetSelectCommand();
    }

    /// <summary>
    /// The three message properties expose the base class texts for null, type and length problems
    /// without changing them.
    /// </summary>
    string IActiveRecord.NullExceptionMessage {
        get { return base.NullExceptionMessage; }
    }

    string IActiveRecord.InvalidTypeExceptionMessage {
        get { return base.InvalidTypeExceptionMessage; }
    }

    string IActiveRecord.LengthExceptionMessage {
       get { return base.LengthExceptionMessage; }
    }

    /// <summary>
    /// IRecordBase state members, MarkNew, MarkClean and MarkOld, forward to the base. They control
    /// whether a later Save inserts or updates.
    /// </summary>
    void IRecordBase.MarkNew() {
        base.MarkNew();
    }

    void IRecordBase.MarkClean() {
        base.MarkClean();
    }

    void IRecordBase.MarkOld() {
        base.MarkOld();
    }
	
    string IRecordBase.Inspect() {
        return base.Inspect();
    }

    string IRecordBase.Inspect(bool includePrimaryKey) {
        return base.Inspect(includePrimaryKey);
    }

    System.Data.DbType IRecordBase.GetDBType(string columnName) {
        return base.GetDBType(columnName);
    }

    object IRecordBase.GetPrimaryKeyValue() {
        return base.GetPrimaryKeyValue();
    }

    /// <summary>
    /// Interface callers write columns by name through here, the same path the typed properties
    /// use.
    /// </summary>
    void IRecordBase.SetColumnValue(string columnName, object value) {
        base.SetColumnValue(columnName, value);
    }

    CT IRecordBase.GetColumnValue<CT>(string columnName) {
        return base.GetColumnValue<CT>(columnName);
    }

    object IRecordBase.GetColumnValue(string columnName) {
        return base.GetColumnValue(columnName);
    }

    TableSchema.Table IRecordBase.GetSchema() {
        return base.GetSchema();
    }

    string IRecordBase.ToXML() {
        return base.ToXML();
    }

    object IRecordBase.NewFromXML(string xml) {
        return base.NewFromXML(xml);
    }

    void IRecordBase.LoadAndCloseReader(System.Data.IDataReader rdr) {
        base.LoadAndCloseReader(rdr);
    }

    TableSchema.TableColumnSettingCollection IRecordBase.GetColumnSettings() {
        return base.GetColumnSettings();
    }

    void IRecordBase.CopyTo(System.Data.DataTable dt) {
        base.CopyTo(dt);
    }

    void IRecordBase.CopyFrom(System.Data.DataRow row) {
        base.CopyFrom(row);
    }

    bool IRecordBase.HasErrors() {
        return base.HasErrors();
    }

    void IRecordBase.ValidateColumnSettings() {
        base.ValidateColumnSettings();
    }

    /// <summary>
    /// Both LoadFromPost overloads delegate to the base; the htmldecode flag is passed through as
    /// given.
    /// </summary>
    void IRecordBase.LoadFromPost() {
        base.LoadFromPost();
    }

    void IRecordBase.LoadFromPost(bool htmldecode) {
        base.LoadFromPost(htmldecode);
    }

    /// <summary>
    /// IsLoaded and IsNew are settable through the interface as well as readable. Update below
    /// relies on setting IsNew directly.
    /// </summary>
    bool IRecordBase.IsLoaded {
        get { return base.IsLoaded; }
        set { base.IsLoaded = value; }
    }

    bool IRecordBase.IsNew {
        get { return base.IsNew; }
        set { base.IsNew = value; }
    }

    /// <summary>
    /// IsDirty is read-only here; it comes entirely from the base record's own tracking of changed
    /// columns.
    /// </summary>
    bool IRecordBase.IsDirty {
        get { return base.IsDirty; }
    }

    string IRecordBase.TableName {
        get { return base.TableName; }
    }

    string IRecordBase.ProviderName {
        get { return base.ProviderName; }
    }
		
	#endregion
    #region Save/Update/Insert/Destroy

	/// <summary>
	/// Inserts a record, can be used with the Object Data Source
	/// </summary>
	public static void Insert(byte? varCountryID,DateTime? varRFDate,int? varMediaCode,int? varTimeStart,int? varTimeEnd,string varTimeStartFormatted,string varTimeEndFormatted,int? varSize,string varQuality,decimal? varRealCost,string varLatLong,int? varNoOfAds,int? varTotalAdsInThatLocation,int? varTypeOfAds,int? varVisibilityCode,DateTime? varVerificationDate,string varVerificationDesc,int? varCarrierCode,int? varProdVersionID,int? varProductID,int? varCategoryID,int? varSubSectorID,int? varSectorID,int? varBrandID,int? varAdvertiserID,int? varAgencyID,string varBetweenAvenue,int? varPhotoCode,DateTime varDateAdded,DateTime varDateModified)
	{
		// Starts from a new, defaulted row via the parameterless constructor. That constructor
		// calls MarkNew, so the Save below takes its insert path.
		OutdoorLog item = new OutdoorLog();
		
		// Every column except OutdoorLogID is assigned from an argument, 30 in all; the identity
		// value is left to the database. A null argument stores null in the matching nullable
		// column.
		item.CountryID = varCountryID;
		
		item.RFDate = varRFDate;
		
		item.MediaCode = varMediaCode;
		
		item.TimeStart = varTimeStart;
		
		item.TimeEnd = varTimeEnd;
		
		item.TimeStartFormatted = varTimeStartFormatted;
		
		item.TimeEndFormatted = varTimeEndFormatted;
		
		item.Size = varSize;
		
		item.Quality = varQuality;
		
		item.RealCost = varRealCost;
		
		item.LatLong = varLatLong;
		
		item.NoOfAds = varNoOfAds;
		
		item.TotalAdsInThatLocation = varTotalAdsInThatLocation;
		
		item.TypeOfAds = varTypeOfAds;
		
		item.VisibilityCode = varVisibilityCode;
		
		item.VerificationDate = varVerificationDate;
		
		item.VerificationDesc = varVerificationDesc;
		
		item.CarrierCode = varCarrierCode;
		
		item.ProdVersionID = varProdVersionID;
		
		item.ProductID = varProductID;
		
		item.CategoryID = varCategoryID;
		
		item.SubSectorID = varSubSectorID;
		
		item.SectorID = varSectorID;
		
		item.BrandID = varBrandID;
		
		item.AdvertiserID = varAdvertiserID;
		
		item.AgencyID = varAgencyID;
		
		item.BetweenAvenue = varBetweenAvenue;
		
		item.PhotoCode = varPhotoCode;
		
		// DateAdded and DateModified are non-nullable DateTime parameters, so the caller always
		// supplies both timestamps.
		item.DateAdded = varDateAdded;
		
		item.DateModified = varDateModified;
		
	    // The acting user name passed to Save comes from the current request's user under ASP.NET,
	    // or otherwise from the thread's principal, for example on a background or console thread.
	    if (System.Web.HttpContext.Current != null)
		    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	    else
		    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
	}
	
	/// <summary>
	/// Updates a record, can be used with the Object Data Source
	/// </summary>
	public static void Update(int varOutdoorLogID,byte? varCountryID,DateTime? varRFDate,int? varMediaCode,int? varTimeStart,int? varTimeEnd,string varTimeStartFormatted,string varTimeEndFormatted,int? varSize,string varQuality,decimal? varRealCost,string varLatLong,int? varNoOfAds,int? varTotalAdsInThatLocation,int? varTypeOfAds,int? varVisibilityCode,DateTime? varVerificationDate,string varVerificationDesc,int? varCarrierCode,int? varProdVersionID,int? varProductID,int? varCategoryID,int? varSubSectorID,int? varSectorID,int? varBrandID,int? varAdvertiserID,int? varAgencyID,string varBetweenAvenue,int? varPhotoCode,DateTime varDateAdded,DateTime varDateModified)
	{
		// Builds the row in memory without reading it from the database first. All 31 columns,
		// including the key, come from the arguments, so any column the caller passes as null is
		// saved as null rather than kept at its stored value.
		OutdoorLog item = new OutdoorLog();
		
		// The key chooses which database row the update targets; the remaining assignments replace
		// that row's values.
		item.OutdoorLogID = varOutdoorLogID;
		
		item.CountryID = varCountryID;
		
		item.RFDate = varRFDate;
		
		item.MediaCode = varMediaCode;
		
		item.TimeStart = varTimeStart;
		
		item.TimeEnd = varTimeEnd;
		
		item.TimeStartFormatted = varTimeStartFormatted;
		
		item.TimeEndFormatted = varTimeEndFormatted;
		
		item.Size = varSize;
		
		item.Quality = varQuality;
		
		item.RealCost = varRealCost;
		
		item.LatLong = varLatLong;
		
		item.NoOfAds = varNoOfAds;
		
		item.TotalAdsInThatLocation = varTotalAdsInThatLocation;
		
		item.TypeOfAds = varTypeOfAds;
		
		item.VisibilityCode = varVisibilityCode;
		
		item.VerificationDate = varVerificationDate;
		
		item.VerificationDesc = varVerificationDesc;
		
		item.CarrierCode = varCarrierCode;
		
		item.ProdVersionID = varProdVersionID;
		
		item.ProductID = varProductID;
		
		item.CategoryID = varCategoryID;
		
		item.SubSectorID = varSubSectorID;
		
		item.SectorID = varSectorID;
		
		item.BrandID = varBrandID;
		
		item.AdvertiserID = varAdvertiserID;
		
		item.AgencyID = varAgencyID;
		
		item.BetweenAvenue = varBetweenAvenue;
		
		item.PhotoCode = varPhotoCode;
		
		item.DateAdded = varDateAdded;
		
		item.DateModified = varDateModified;
		
	    // The constructor marked the row new. Clearing IsNew makes Save take its update path for
	    // the row identified by varOutdoorLogID instead of inserting another row.
	    item.IsNew = false;
	    // Chooses the acting user name the same way Insert does: the request user when an HTTP
	    // context exists, otherwise the current thread's principal.
	    if (System.Web.HttpContext.Current != null)
		    item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	    else
		    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
	}
	
	#endregion
}
}
