/*
 * Maps one row of the dbo Company table to a SubSonic ActiveRecord, describing sixteen columns
 * with their types, nullability, defaults and one foreign key to NewsTemplate. Every constructor
 * first builds the shared static table schema, and then either applies defaults to a new record or
 * loads an existing row. Typed properties read and write column values by name through the
 * ActiveRecord base. Static Insert and Update helpers copy arguments into a fresh instance and
 * save it under the current user's name. Relation methods query child tables filtered on this
 * record's CompanyCode.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace Calletor{
    /// <summary>
    /// ActiveRecord class which wraps the Company table.
    /// </summary>
    [Serializable]
    public class Company : ActiveRecord<Company>, IActiveRecord
    {
        #region .ctors and Default Settings
        
        /// <summary>
        /// Builds the schema if needed, applies the in-code column defaults, then marks the object
        /// as new so a later Save inserts a row rather than updating one.
        /// </summary>
        public Company()
        {
		  SetSQLProps();
		  InitSetDefaults();
		  MarkNew();
        }
        
        /// <summary>
        /// Wraps the base SetDefaults call so the constructors that start from defaults share one
        /// entry point.
        /// </summary>
        private void InitSetDefaults()
        {
			SetDefaults();
        }
        
        /// <summary>
        /// Skips SetDefaults. When useDatabaseDefaults is true, ForceDefaults runs instead; when it
        /// is false, no defaults are applied before MarkNew, so each column keeps whatever the base
        /// class starts it with.
        /// </summary>
        public Company(bool useDatabaseDefaults)
        {
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
        }
        
		/// <summary>
		/// Loads an existing row by primary key, so CompanyCode should be passed as keyID.
		/// SetSQLProps must run before LoadByKey because loading needs the column list from the
		/// schema.
		/// </summary>
		public Company(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}
		 
		/// <summary>
		/// Loads by matching one named column against a value, for example
		/// Company(Columns.CompanyName, "X"). Columns.* strings are the intended source of
		/// columnName, because they match the names registered in GetTableSchema.
		/// </summary>
		public Company(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Only makes sure the static schema exists. It is protected and static, so the Schema
		/// getter and every constructor can call it before any instance state is touched.
		/// </summary>
		protected static void SetSQLProps() {GetTableSchema();}
		
		#endregion
		#region Schema and Query Accessor

		/// <summary>
		/// Returns a SubSonic Query bound to this table. Reading Schema here forces the schema to
		/// be built first, so a query can be made before any Company instance exists.
		/// </summary>
		public static Query CreateQuery() { return new Query(Schema); }
		/// <summary>
		/// Builds the schema lazily, so static members such as the typed column accessors work even
		/// when no constructor has run yet.
		/// </summary>
		public static TableSchema.Table Schema
		{
			get
			{
				if(BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
        /// <summary>
        /// Describes the table once per process. The columns are added in a fixed order, and the
        /// typed *Column accessors further down read them back by position.
        /// </summary>
        private static void GetTableSchema() 
        {
            // The guard makes repeat calls cheap; every constructor calls this path, so without
            // the guard the schema would be rebuilt for each new instance.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("Company", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarCompanyCode = new TableSchema.TableColumn(schema);
                // CompanyCode is the integer primary key and is auto-incremented by the database,
                // so Insert never assigns it and a new record has no real key until it is saved.
                colvarCompanyCode.ColumnName = "CompanyCode";
                colvarCompanyCode.DataType = DbType.Int32;
                colvarCompanyCode.MaxLength = 0;
                colvarCompanyCode.AutoIncrement = true;
                colvarCompanyCode.IsNullable = false;
                colvarCompanyCode.IsPrimaryKey = true;
                colvarCompanyCode.IsForeignKey = false;
                colvarCompanyCode.IsReadOnly = false;
                colvarCompanyCode.DefaultSetting = @"";
                colvarCompanyCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCompanyCode);
                
                TableSchema.TableColumn colvarCompanyName = new TableSchema.TableColumn(schema);
                colvarCompanyName.ColumnName = "CompanyName";
                colvarCompanyName.DataType = DbType.AnsiString;
                // MaxLength is the column width in characters for this AnsiString column; numeric,
                // boolean and date columns use 0 because width does not apply to them.
                colvarCompanyName.MaxLength = 255;
                colvarCompanyName.AutoIncrement = false;
                colvarCompanyName.IsNullable = true;
                colvarCompanyName.IsPrimaryKey = false;
                colvarCompanyName.IsForeignKey = false;
                colvarCompanyName.IsReadOnly = false;
                colvarCompanyName.DefaultSetting = @"";
                colvarCompanyName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCompanyName);
                
                TableSchema.TableColumn colvarLogo = new TableSchema.TableColumn(schema);
                colvarLogo.ColumnName = "Logo";
                colvarLogo.DataType = DbType.AnsiString;
                colvarLogo.MaxLength = 50;
                colvarLogo.AutoIncrement = false;
                colvarLogo.IsNullable = true;
                colvarLogo.IsPrimaryKey = false;
                colvarLogo.IsForeignKey = false;
                colvarLogo.IsReadOnly = false;
                colvarLogo.DefaultSetting = @"";
                colvarLogo.ForeignKeyTableName = "";
                schema.Columns.Add(colvarLogo);
                
                TableSchema.TableColumn colvarValidFrom = new TableSchema.TableColumn(schema);
                colvarValidFrom.ColumnName = "ValidFrom";
                colvarValidFrom.DataType = DbType.DateTime;
                colvarValidFrom.MaxLength = 0;
                colvarValidFrom.AutoIncrement = false;
                colvarValidFrom.IsNullable = true;
                colvarValidFrom.IsPrimaryKey = false;
                colvarValidFrom.IsForeignKey = false;
                colvarValidFrom.IsReadOnly = false;
                colvarValidFrom.DefaultSetting = @"";
                colvarValidFrom.ForeignKeyTableName = "";
                schema.Columns.Add(colvarValidFrom);
                
                TableSchema.TableColumn colvarValidTo = new TableSchema.TableColumn(schema);
                colvarValidTo.ColumnName = "ValidTo";
                colvarValidTo.DataType = DbType.DateTime;
                colvarValidTo.MaxLength = 0;
                colvarValidTo.AutoIncrement = false;
                colvarValidTo.IsNullable = true;
                colvarValidTo.IsPrimaryKey = false;
                colvarValidTo.IsForeignKey = false;
                colvarValidTo.IsReadOnly = false;
                colvarValidTo.DefaultSetting = @"";
                colvarValidTo.ForeignKeyTableName = "";
                schema.Columns.Add(colvarValidTo);
                
                TableSchema.TableColumn colvarCredits = new TableSchema.TableColumn(schema);
                colvarCredits.ColumnName = "Credits";
                colvarCredits.DataType = DbType.Int32;
                colvarCredits.MaxLength = 0;
                colvarCredits.AutoIncrement = false;
                colvarCredits.IsNullable = true;
                colvarCredits.IsPrimaryKey = false;
                colvarCredits.IsForeignKey = false;
                colvarCredits.IsReadOnly = false;
                // DefaultSetting holds the SQL Server default expression as text, here the literal
                // zero; the Boolean columns below use the same expression to mean false.
                colvarCredits.DefaultSetting = @"((0))";
                colvarCredits.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCredits);
                
                TableSchema.TableColumn colvarUnlimitedCredits = new TableSchema.TableColumn(schema);
                colvarUnlimitedCredits.ColumnName = "UnlimitedCredits";
                colvarUnlimitedCredits.DataType = DbType.Boolean;
                colvarUnlimitedCredits.MaxLength = 0;
                colvarUnlimitedCredits.AutoIncrement = false;
                colvarUnlimitedCredits.IsNullable = false;
                colvarUnlimitedCredits.IsPrimaryKey = false;
                colvarUnlimitedCredits.IsForeignKey = false;
                colvarUnlimitedCredits.IsReadOnly = false;
                colvarUnlimitedCredits.DefaultSetting = @"((0))";
                colvarUnlimitedCredits.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUnlimitedCredits);
                
                TableSchema.TableColumn colvarUnlimitedCategories = new TableSchema.TableColumn(schema);
                colvarUnlimitedCategories.ColumnName = "UnlimitedCategories";
                colvarUnlimitedCategories.DataType = DbType.Boolean;
                colvarUnlimitedCategories.MaxLength = 0;
                colvarUnlimitedCategories.AutoIncrement = false;
                colvarUnlimitedCategories.IsNullable = false;
                colvarUnlimitedCategories.IsPrimaryKey = false;
                colvarUnlimitedCategories.IsForeignKey = false;
                colvarUnlimitedCategories.IsReadOnly = false;
                colvarUnlimitedCategories.DefaultSetting = @"((0))";
                colvarUnlimitedCategories.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUnlimitedCategories);
                
                TableSchema.TableColumn colvarPricePerSecond = new TableSchema.TableColumn(schema);
                colvarPricePerSecond.ColumnName = "PricePerSecond";
                colvarPricePerSecond.DataType = DbType.Double;
                colvarPricePerSecond.MaxLength = 0;
                colvarPricePerSecond.AutoIncrement = false;
                colvarPricePerSecond.IsNullable = true;
                colvarPricePerSecond.IsPrimaryKey = false;
                colvarPricePerSecond.IsForeignKey = false;
                colvarPricePerSecond.IsReadOnly = false;
                colvarPricePerSecond.DefaultSetting = @"((0))";
                colvarPricePerSecond.ForeignKeyTableName = "";
                schema.Columns.Add(colvarPricePerSecond);
                
                TableSchema.TableColumn colvarNewsTemplateID = new TableSchema.TableColumn(schema);
                colvarNewsTemplateID.ColumnName = "NewsTemplateID";
                // Credits above is a nullable Int32, so a company can have no credit count at all,
                // which is distinct from a count of zero.
                colvarNewsTemplateID.DataType = DbType.Int32;
                colvarNewsTemplateID.MaxLength = 0;
                colvarNewsTemplateID.AutoIncrement = false;
                colvarNewsTemplateID.IsNullable = true;
                colvarNewsTemplateID.IsPrimaryKey = false;
                // NewsTemplateID is the only foreign key in this table. It points at the
                // NewsTemplate table and is nullable, so a company may have no template.
                colvarNewsTemplateID.IsForeignKey = true;
                colvarNewsTemplateID.IsReadOnly = false;
                colvarNewsTemplateID.DefaultSetting = @"";
                
                    colvarNewsTemplateID.ForeignKeyTableName = "NewsTemplate";
                schema.Columns.Add(colvarNewsTemplateID);
                
                TableSchema.TableColumn colvarActive = new TableSchema.TableColumn(schema);
                colvarActive.ColumnName = "Active";
                colvarActive.DataType = DbType.Boolean;
                colvarActive.MaxLength = 0;
                colvarActive.AutoIncrement = false;
                colvarActive.IsNullable = false;
                colvarActive.IsPrimaryKey = false;
                colvarActive.IsForeignKey = false;
                colvarActive.IsReadOnly = false;
                colvarActive.DefaultSetting = @"((0))";
                colvarActive.ForeignKeyTableName = "";
                schema.Columns.Add(colvarActive);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = false;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                // DateAdded and DateModified are non-nullable, and the database fills them with
                // getdate() when a value is left to its default.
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
                
                TableSchema.TableColumn colvarUnlimitedCommercialCategories = new TableSchema.TableColumn(schema);
                colvarUnlimitedCommercialCategories.ColumnName = "UnlimitedCommercialCategories";
                colvarUnlimitedCommercialCategories.DataType = DbType.Boolean;
                colvarUnlimitedCommercialCategories.MaxLength = 0;
                colvarUnlimitedCommercialCategories.AutoIncrement = false;
                colvarUnlimitedCommercialCategories.IsNullable = false;
                colvarUnlimitedCommercialCategories.IsPrimaryKey = false;
                colvarUnlimitedCommercialCategories.IsForeignKey = false;
                colvarUnlimitedCommercialCategories.IsReadOnly = false;
                colvarUnlimitedCommercialCategories.DefaultSetting = @"((0))";
                colvarUnlimitedCommercialCategories.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUnlimitedCommercialCategories);
                
                TableSchema.TableColumn colvarNoSummary = new TableSchema.TableColumn(schema);
                colvarNoSummary.ColumnName = "NoSummary";
                colvarNoSummary.DataType = DbType.Boolean;
                colvarNoSummary.MaxLength = 0;
                colvarNoSummary.AutoIncrement = false;
                colvarNoSummary.IsNullable = true;
                colvarNoSummary.IsPrimaryKey = false;
                colvarNoSummary.IsForeignKey = false;
                colvarNoSummary.IsReadOnly = false;
                colvarNoSummary.DefaultSetting = @"";
                colvarNoSummary.ForeignKeyTableName = "";
                schema.Columns.Add(colvarNoSummary);
                
                TableSchema.TableColumn colvarUnlimitedAdvertiser = new TableSchema.TableColumn(schema);
                colvarUnlimitedAdvertiser.ColumnName = "UnlimitedAdvertiser";
                colvarUnlimitedAdvertiser.DataType = DbType.Boolean;
                colvarUnlimitedAdvertiser.MaxLength = 0;
                colvarUnlimitedAdvertiser.AutoIncrement = false;
                colvarUnlimitedAdvertiser.IsNullable = true;
                colvarUnlimitedAdvertiser.IsPrimaryKey = false;
                colvarUnlimitedAdvertiser.IsForeignKey = false;
                colvarUnlimitedAdvertiser.IsReadOnly = false;
                colvarUnlimitedAdvertiser.DefaultSetting = @"";
                colvarUnlimitedAdvertiser.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUnlimitedAdvertiser);
                
                
                // BaseSchema is assigned only after all sixteen columns are added, so Schema never
                // returns a partial table. The schema is then registered with the Calletor
                // provider under the name Company so that queries built elsewhere can find it by
                // name.
                BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
                DataService.Providers["Calletor"].AddSchema("Company",schema);
            }
        }
        #endregion
        #region Props
        
        /// <summary>
        /// Each property below reads or writes its column through GetColumnValue and
        /// SetColumnValue, using the matching name from the Columns struct. The C# type used in
        /// each getter must fit the column type declared in GetTableSchema.
        /// </summary>
        [XmlAttribute("CompanyCode")]
        [Bindable(true)]
        public int CompanyCode 
	    {
		    get
		    {
			    // Reads the key as a plain int, so a new record that has not yet been saved
			    // returns whatever default value the column holds, not a database-assigned key.
			    return GetColumnValue<int>(Columns.CompanyCode);
		    }
            set 
		    {
			    SetColumnValue(Columns.CompanyCode, value);
            }
        }
	      
        [XmlAttribute("CompanyName")]
        [Bindable(true)]
        public string CompanyName 
	    {
		    get
		    {
			    // Nullable string column with a width of 255 characters; the setter does not check
			    // length, so longer text is only rejected or cut off by the database.
			    return GetColumnValue<string>(Columns.CompanyName);
		    }
            set 
		    {
			    SetColumnValue(Columns.CompanyName, value);
            }
        }
	      
        [XmlAttribute("Logo")]
        [Bindable(true)]
        public string Logo 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.Logo);
		    }
            set 
		    {
			    SetColumnValue(Columns.Logo, value);
            }
        }
	      
        [XmlAttribute("ValidFrom")]
        [Bindable(true)]
        public DateTime? ValidFrom 
	    {
		    get
		    {
			    // DateTime? mirrors the nullable column, so a company with no validity start date
			    // reads back as null rather than DateTime.MinValue.
			    return GetColumnValue<DateTime?>(Columns.ValidFrom);
		    }
            set 
		    {
			    SetColumnValue(Columns.ValidFrom, value);
            }
        }
	      
        [XmlAttribute("ValidTo")]
        [Bindable(true)]
        public DateTime? ValidTo 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.ValidTo);
		    }
            set 
		    {
			    SetColumnValue(Columns.ValidTo, value);
            }
        }
	      
        [XmlAttribute("Credits")]
        [Bindable(true)]
        public int? Credits 
	    {
		    get
		    {
			    // int? is used because the column allows null, even though the database default
			    // for Credits is zero.
			    return GetColumnValue<int?>(Columns.Credits);
		    }
            set 
		    {
			    SetColumnValue(Columns.Credits, value);
            }
        }
	      
        [XmlAttribute("UnlimitedCredits")]
        [Bindable(true)]
        public bool UnlimitedCredits 
	    {
		    get
		    {
			    // Non-nullable column with a default of zero, so it reads as false unless it is
			    // set.
			    return GetColumnValue<bool>(Columns.UnlimitedCredits);
		    }
            set 
		    {
			    SetColumnValue(Columns.UnlimitedCredits, value);
            }
        }
	      
        [XmlAttribute("UnlimitedCategories")]
        [Bindable(true)]
        public bool UnlimitedCategories 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.UnlimitedCategories);
		    }
            set 
		    {
			    SetColumnValue(Columns.UnlimitedCategories, value);
            }
        }
	      
        [XmlAttribute("PricePerSecond")]
        [Bindable(true)]
        public double? PricePerSecond 
	    {
		    get
		    {
			    // Stored as Double and read as double?, so a null price is possible and is
			    // separate from a price of 0.0.
			    return GetColumnValue<double?>(Columns.PricePerSecond);
		    }
            set 
		    {
			    SetColumnValue(Columns.PricePerSecond, value);
            }
        }
	      
        [XmlAttribute("NewsTemplateID")]
        [Bindable(true)]
        public int? NewsTemplateID 
	    {
		    get
		    {
			    // This raw foreign key value is what the NewsTemplate property further down passes
			    // to FetchByID.
			    return GetColumnValue<int?>(Columns.NewsTemplateID);
		    }
            set 
		    {
			    SetColumnValue(Columns.NewsTemplateID, value);
            }
        }
	      
        [XmlAttribute("Active")]
        [Bindable(true)]
        public bool Active 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.Active);
		    }
            set 
		    {
			    SetColumnValue(Columns.Active, value);
            }
        }
	      
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime DateAdded 
	    {
		    get
		    {
			    // Non-nullable DateTime, so callers of Insert and Update must always supply a
			    // value here; no value is filled in automatically on save.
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
	      
        [XmlAttribute("UnlimitedCommercialCategories")]
        [Bindable(true)]
        public bool UnlimitedCommercialCategories 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.UnlimitedCommercialCategories);
		    }
            set 
		    {
			    SetColumnValue(Columns.UnlimitedCommercialCategories, value);
            }
        }
	      
        [XmlAttribute("NoSummary")]
        [Bindable(true)]
        public bool? NoSummary 
	    {
		    get
		    {
			    // Both the column and the property are nullable, so this flag has three states:
			    // true, false and null.
			    return GetColumnValue<bool?>(Columns.NoSummary);
		    }
            set 
		    {
			    SetColumnValue(Columns.NoSummary, value);
            }
        }
	      
        [XmlAttribute("UnlimitedAdvertiser")]
        [Bindable(true)]
        public bool UnlimitedAdvertiser 
	    {
		    get
		    {
			    return GetColumnValue<bool>(Columns.UnlimitedAdvertiser);
		    }
            set 
		    {
			    SetColumnValue(Columns.UnlimitedAdvertiser, value);
            }
        }
        
        #endregion
    
	
	#region PrimaryKey Methods		
		
        /// <summary>
        /// Lets the base class store the key first, then calls the SetPKValues hook, which is
        /// currently empty.
        /// </summary>
        protected override void SetPrimaryKey(object oValue)
        {
            base.SetPrimaryKey(oValue);
            
            SetPKValues();
        }
        

        /// <summary>
        /// Each relation method below builds a new collection, filters it on the child table's
        /// CompanyCode column equal to this record's CompanyCode, and loads it at once. Nothing is
        /// cached, so every call runs a new query.
        /// </summary>
        public CompanyCategoryCollection CompanyCategoryRecords()
        {
            return new CompanyCategoryCollection().Where(CompanyCategory.Columns.CompanyCode, CompanyCode).Load();
        }
        /// <summary>
        /// Returns CompanyAdvertiser rows; despite its slightly different naming pattern, it
        /// follows the same filter-and-load steps as the other relation methods.
        /// </summary>
        public CompanyAdvertiserCollection CompanyAdvertiseRecords()
        {
            return new CompanyAdvertiserCollection().Where(CompanyAdvertiser.Columns.CompanyCode, CompanyCode).Load();
        }
        public CompanyModuleCollection CompanyModuleRecords()
        {
            return new CompanyModuleCollection().Where(CompanyModule.Columns.CompanyCode, CompanyCode).Load();
        }
        public CompanyNewCommercialCategoryCollection CompanyNewCommercialCategoryRecords()
        {
            return new CompanyNewCommercialCategoryCollection().Where(CompanyNewCommercialCategory.Columns.CompanyCode, CompanyCode).Load();
        }
        /// <summary>
        /// Loads every Order row whose CompanyCode equals this company's key.
        /// </summary>
        public OrderCollection OrderRecords()
        {
            return new OrderCollection().Where(Order.Columns.CompanyCode, CompanyCode).Load();
        }
        /// <summary>
        /// Loads the SiteUser rows that belong to this company, matched on CompanyCode.
        /// </summary>
        public SiteUserCollection SiteUserRecords()
        {
            return new SiteUserCollection().Where(SiteUser.Columns.CompanyCode, CompanyCode).Load();
        }
	
        /// <summary>
        /// Navigates the NewsTemplateID foreign key in both directions without keeping the fetched
        /// object.
        /// </summary>
        public NewsTemplate NewsTemplate
        {
            // Fetches read-only on each access by the stored NewsTemplateID, so repeated reads
            // query again, and changes made to the returned template are not saved through this
            // property.
            get { return ReadOnlyRecord<NewsTemplate>.FetchByID(this.NewsTemplateID); }
            // Stores only the template's TemplateID in the foreign key column, so the assigned
            // object must be non-null and should already have its key.
            set { SetColumnValue("NewsTemplateID", value.TemplateID); }
        }
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        public static void Insert(string varCompanyName,string varLogo,DateTime? varValidFrom,DateTime? varValidTo,int? varCredits,bool varUnlimitedCredits,bool varUnlimitedCategories,double? varPricePerSecond,int? varNewsTemplateID,bool varActive,DateTime varDateAdded,DateTime varDateModified,bool varUnlimitedCommercialCategories,bool? varNoSummary,bool varUnlimitedAdvertiser)
        {
            // The default constructor marks the item as new, so Save inserts a row; CompanyCode is
            // left unset because the database assigns it.
            Company item = new Company();
            
            item.CompanyName = varCompanyName;
            
            item.Logo = varLogo;
            
            item.ValidFrom = varValidFrom;
            
            item.ValidTo = varValidTo;
            
            item.Credits = varCredits;
            
            item.UnlimitedCredits = varUnlimitedCredits;
            
            item.UnlimitedCategories = varUnlimitedCategories;
            
            item.PricePerSecond = varPricePerSecond;
            
            item.NewsTemplateID = varNewsTemplateID;
            
            item.Active = varActive;
            
            item.DateAdded = varDateAdded;
            
            item.DateModified = varDateModified;
            
            item.UnlimitedCommercialCategories = varUnlimitedCommercialCategories;
            
            item.NoSummary = varNoSummary;
            
            item.UnlimitedAdvertiser = varUnlimitedAdvertiser;
            
        
            // The user name comes from the web request when one is active, for example a page
            // using an ObjectDataSource. Otherwise it falls back to the thread's principal, such
            // as in a service or test. The name is then passed to Save.
            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
    
        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        public static void Update(int varCompanyCode,string varCompanyName,string varLogo,DateTime? varValidFrom,DateTime? varValidTo,int? varCredits,bool varUnlimitedCredits,bool varUnlimitedCategories,double? varPricePerSecond,int? varNewsTemplateID,bool varActive,DateTime varDateAdded,DateTime varDateModified,bool varUnlimitedCommercialCategories,bool? varNoSummary,bool varUnlimitedAdvertiser)
        {
            // Builds a detached instance without reading the existing row, so every column in that
            // row is overwritten with the arguments, including DateAdded.
            Company item = new Company();
            
                // Setting CompanyCode tells Save which row to update; a code that matches no row
                // gives an update that affects nothing.
                item.CompanyCode = varCompanyCode;
            
                item.CompanyName = varCompanyName;
            
                item.Logo = varLogo;
            
                item.ValidFrom = varValidFrom;
            
                item.ValidTo = varValidTo;
            
                item.Credits = varCredits;
            
                item.UnlimitedCredits = varUnlimitedCredits;
            
                item.UnlimitedCategories = varUnlimitedCategories;
            
                item.PricePerSecond = varPricePerSecond;
            
                item.NewsTemplateID = varNewsTemplateID;
            
                item.Active = varActive;
            
                item.DateAdded = varDateAdded;
            
                item.DateModified = varDateModified;
            
                item.UnlimitedCommercialCategories = varUnlimitedCommercialCategories;
            
                item.NoSummary = varNoSummary;
            
                item.UnlimitedAdvertiser = varUnlimitedAdvertiser;
            
            // Needed because the constructor called MarkNew; without this line Save would try to
            // insert a new row instead of updating the one with varCompanyCode.
            item.IsNew = false;
            // Uses the same user name lookup as Insert: the web request identity first, then the
            // thread principal.
            if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        #endregion
    
        #region Typed Columns
        
        
        /// <summary>
        /// The accessors below look columns up by position, so each index must match the order of
        /// the Add calls in GetTableSchema; reordering those calls would make these return the
        /// wrong column.
        /// </summary>
        public static TableSchema.TableColumn CompanyCodeColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn CompanyNameColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn LogoColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn ValidFromColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn ValidToColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        /// <summary>
        /// Credits is the sixth column added, after CompanyCode, CompanyName, Logo, ValidFrom and
        /// ValidTo, which gives index 5.
        /// </summary>
        public static TableSchema.TableColumn CreditsColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        
        
        public static TableSchema.TableColumn UnlimitedCreditsColumn
        {
            get { return Schema.Columns[6]; }
        }
        
        
        
        public static TableSchema.TableColumn UnlimitedCategoriesColumn
        {
            get { return Schema.Columns[7]; }
        }
        
        
        
        public static TableSchema.TableColumn PricePerSecondColumn
        {
            get { return Schema.Columns[8]; }
        }
        
        
        
        public static TableSchema.TableColumn NewsTemplateIDColumn
        {
            // NewsTemplateID is the tenth column added, so its index is 9; it is the column that
            // carries the foreign key to NewsTemplate.
            get { return Schema.Columns[9]; }
        }
        
        
        
        public static TableSchema.TableColumn ActiveColumn
        {
            get { return Schema.Columns[10]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[11]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifiedColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        
        
        public static TableSchema.TableColumn UnlimitedCommercialCategoriesColumn
        {
            get { return Schema.Columns[13]; }
        }
        
        
        
        public static TableSchema.TableColumn NoSummaryColumn
        {
            get { return Schema.Columns[14]; }
        }
        
        
        
        /// <summary>
        /// The last index, 15, equals the column count of sixteen minus one.
        /// </summary>
        public static TableSchema.TableColumn UnlimitedAdvertiserColumn
        {
            get { return Schema.Columns[15]; }
        }
        
        
        
        #endregion
        
        /// <summary>
        /// Called from SetPrimaryKey after the base stores the key. The body is empty, so it has no
        /// effect on this single-key table.
        /// </summary>
        public void SetPKValues()
        {
        }
        
        /// <summary>
        /// Saves only this record; no related collections are saved by this method.
        /// </summary>
        public void DeepSave()
        {
            Save();
        }
        
        #region Columns Struct
        /// <summary>
        /// Holds the column names as strings for SetColumnValue, GetColumnValue, Where filters and
        /// LoadByParam. Each value must match a ColumnName set in GetTableSchema, or lookups by
        /// that name will not find the column.
        /// </summary>
        public struct Columns
        {
            public static string CompanyCode = @"CompanyCode";
            public static string CompanyName = @"CompanyName";
            public static string Logo = @"Logo";
            public static string ValidFrom = @"ValidFrom";
            public static string ValidTo = @"ValidTo";
            public static string Credits = @"Credits";
            public static string UnlimitedCredits = @"UnlimitedCredits";
            public static string UnlimitedCategories = @"UnlimitedCategories";
            public static string PricePerSecond = @"PricePerSecond";
            public static string NewsTemplateID = @"NewsTemplateID";
            public static string Active = @"Active";
            public static string DateAdded = @"DateAdded";
            public static string DateModified = @"DateModified";
            public static string UnlimitedCommercialCategories = @"UnlimitedCommercialCategories";
            public static string NoSummary = @"NoSummary";
            public static string UnlimitedAdvertiser = @"UnlimitedAdvertiser";
            
        }
        #endregion
    }
}
