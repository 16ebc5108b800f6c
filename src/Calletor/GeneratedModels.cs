/*
 * Maps the dbo.CompanyAdvertiser table to SubSonic types. CompanyAdvertiserCollection holds loaded
 * rows and can filter them in memory. CompanyAdvertiser is an active record whose typed properties
 * read and write column values by name. The table schema is built on the first constructor call or
 * first read of Schema, stored as the shared base schema and registered with the Calletor
 * provider. Static Insert and Update helpers save a record under the current user's name, and the
 * explicit interface members forward to the ActiveRecord base.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Xml.Serialization;
using SubSonic;
namespace Calletor{
    /// <summary>
    /// Strongly-typed collection for the CompanyAdvertiser class.
    /// </summary>
    [Serializable]
    public class CompanyAdvertiserCollection : ActiveList<CompanyAdvertiser, CompanyAdvertiserCollection>
    {	   
        public CompanyAdvertiserCollection() {}
        
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>CompanyAdvertiserCollection</returns>
        public CompanyAdvertiserCollection Filter()
        {
            // Iterating from the end means removing an item does not shift the ones still to be
            // visited. With three items and the middle one removed, index 0 is still checked next.
            for (int i = this.Count - 1; i > -1; i--)
            {
                CompanyAdvertiser o = this[i];
                // Each where condition set on this list is tried in turn; only an Equals
                // comparison can remove an item, and any other comparison keeps it.
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = o.GetType().GetProperty(w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // object.Equals compares values, so a boxed int 5 matches a
                                // condition value of 5, but an int 5 does not match a long 5. A
                                // null property value matches only a null condition value.
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        // One failed condition is enough, so checking stops once the item is
                        // removed.
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
        

    }
    /// <summary>
    /// This is an ActiveRecord class which wraps the CompanyAdvertiser table.
    /// </summary>
    [Serializable]
    public class CompanyAdvertiser : ActiveRecord<CompanyAdvertiser>, IActiveRecord, IRecordBase
    {
        #region .ctors and Default Settings
        
        /// <summary>
        /// A fresh record: the schema is ensured, defaults are applied through SetDefaults, and the
        /// record is then marked new.
        /// </summary>
        public CompanyAdvertiser()
        {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }
        
        private void InitSetDefaults() { SetDefaults(); }
        
        /// <summary>
        /// When useDatabaseDefaults is false no defaults are set at all, unlike the parameterless
        /// constructor; when true, ForceDefaults runs instead of SetDefaults.
        /// </summary>
        public CompanyAdvertiser(bool useDatabaseDefaults)
        {
            SetSQLProps();
            if(useDatabaseDefaults)
                ForceDefaults();
            MarkNew();
        }
        
		/// <summary>
		/// Loads the row whose primary key equals keyID instead of marking the record new.
		/// </summary>
		public CompanyAdvertiser(object keyID)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByKey(keyID);
        }
		 
		/// <summary>
		/// Loads by any column and value, for example new CompanyAdvertiser(Columns.AdvertiserName,
		/// name).
		/// </summary>
		public CompanyAdvertiser(string columnName, object columnValue)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }
        
        /// <summary>
        /// Every constructor calls this first, so the static schema exists before any column value
        /// is read or set.
        /// </summary>
        protected static void SetSQLProps() { GetTableSchema(); }

        #endregion
        
		/// <summary>
		/// Starts a query over this table, the same as new Query(Schema); callers add conditions
		/// before executing it.
		/// </summary>
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}

        public static TableSchema.Table Schema
        {
            get
            {
                // The first read builds and registers the schema if no constructor has run yet.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema() 
        {
            // The guard skips the rebuild once the schema is initialized, so the repeated calls
            // from every constructor do no extra work.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("CompanyAdvertiser", TableType.Table, DataService.GetInstance("Calletor"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarCompanyAdvertiserID = new TableSchema.TableColumn(schema);
                // Columns are added in the order ID, CompanyCode, AdvertiserName, DateAdded,
                // DateModify. The typed column properties below read them by these positions, so
                // reordering the adds changes what they return.
                colvarCompanyAdvertiserID.ColumnName = "CompanyAdvertiserID";
                colvarCompanyAdvertiserID.DataType = DbType.Int32;
                colvarCompanyAdvertiserID.MaxLength = 0;
                // The database assigns the auto-increment key on insert, which is why neither
                // Insert method sets it.
                colvarCompanyAdvertiserID.AutoIncrement = true;
                colvarCompanyAdvertiserID.IsNullable = false;
                colvarCompanyAdvertiserID.IsPrimaryKey = true;
                colvarCompanyAdvertiserID.IsForeignKey = false;
                colvarCompanyAdvertiserID.IsReadOnly = false;
                colvarCompanyAdvertiserID.DefaultSetting = @"";
                colvarCompanyAdvertiserID.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCompanyAdvertiserID);
                
                TableSchema.TableColumn colvarCompanyCode = new TableSchema.TableColumn(schema);
                colvarCompanyCode.ColumnName = "CompanyCode";
                colvarCompanyCode.DataType = DbType.Int32;
                colvarCompanyCode.MaxLength = 0;
                colvarCompanyCode.AutoIncrement = false;
                // The nullable columns map to the int? and DateTime? property types below, while
                // the non-nullable key maps to int.
                colvarCompanyCode.IsNullable = true;
                colvarCompanyCode.IsPrimaryKey = false;
                colvarCompanyCode.IsForeignKey = false;
                colvarCompanyCode.IsReadOnly = false;
                colvarCompanyCode.DefaultSetting = @"";
                colvarCompanyCode.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCompanyCode);
                
                TableSchema.TableColumn colvarAdvertiserName = new TableSchema.TableColumn(schema);
                colvarAdvertiserName.ColumnName = "AdvertiserName";
                colvarAdvertiserName.DataType = DbType.String;
                // AdvertiserName is limited to 1000 characters in the schema settings.
                colvarAdvertiserName.MaxLength = 1000;
                colvarAdvertiserName.AutoIncrement = false;
                colvarAdvertiserName.IsNullable = true;
                colvarAdvertiserName.IsPrimaryKey = false;
                colvarAdvertiserName.IsForeignKey = false;
                colvarAdvertiserName.IsReadOnly = false;
                colvarAdvertiserName.DefaultSetting = @"";
                colvarAdvertiserName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarAdvertiserName);
                
                TableSchema.TableColumn colvarDateAdded = new TableSchema.TableColumn(schema);
                colvarDateAdded.ColumnName = "DateAdded";
                colvarDateAdded.DataType = DbType.DateTime;
                colvarDateAdded.MaxLength = 0;
                colvarDateAdded.AutoIncrement = false;
                colvarDateAdded.IsNullable = true;
                colvarDateAdded.IsPrimaryKey = false;
                colvarDateAdded.IsForeignKey = false;
                colvarDateAdded.IsReadOnly = false;
                colvarDateAdded.DefaultSetting = @"";
                colvarDateAdded.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateAdded);
                
                TableSchema.TableColumn colvarDateModify = new TableSchema.TableColumn(schema);
                colvarDateModify.ColumnName = "DateModify";
                colvarDateModify.DataType = DbType.DateTime;
                colvarDateModify.MaxLength = 0;
                colvarDateModify.AutoIncrement = false;
                colvarDateModify.IsNullable = true;
                colvarDateModify.IsPrimaryKey = false;
                colvarDateModify.IsForeignKey = false;
                colvarDateModify.IsReadOnly = false;
                colvarDateModify.DefaultSetting = @"";
                colvarDateModify.ForeignKeyTableName = "";
                schema.Columns.Add(colvarDateModify);
                
                
                // Stored before registration, so the Schema getter returns this instance from now
                // on.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("CompanyAdvertiser",schema);
            }
        }
        #region Props
        
          
        [XmlAttribute("CompanyAdvertiserID")]
        [Bindable(true)]
        public int CompanyAdvertiserID 
	    {
		    get
		    {
			    // Each property reads and writes through a name from the Columns struct, so the
			    // property name and the database column are tied only by that string.
			    return GetColumnValue<int>(Columns.CompanyAdvertiserID);
		    }
            set 
		    {
			    // The key setter is how the Update methods point a new record object at an
			    // existing row.
			    SetColumnValue(Columns.CompanyAdvertiserID, value);
            }
        }
        
        [XmlAttribute("CompanyCode")]
        [Bindable(true)]
        public int? CompanyCode 
	    {
		    get
		    {
			    return GetColumnValue<int?>(Columns.CompanyCode);
		    }
            set 
		    {
			    SetColumnValue(Columns.CompanyCode, value);
            }
        }
        
        [XmlAttribute("AdvertiserName")]
        [Bindable(true)]
        public string AdvertiserName 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.AdvertiserName);
		    }
            set 
		    {
			    SetColumnValue(Columns.AdvertiserName, value);
            }
        }
        
        [XmlAttribute("DateAdded")]
        [Bindable(true)]
        public DateTime? DateAdded 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateAdded);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateAdded, value);
            }
        }
        
        [XmlAttribute("DateModify")]
        [Bindable(true)]
        public DateTime? DateModify 
	    {
		    get
		    {
			    return GetColumnValue<DateTime?>(Columns.DateModify);
		    }
            set 
		    {
			    SetColumnValue(Columns.DateModify, value);
            }
        }
        
        #endregion

        #region ObjectDataSource support
        
        
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		public static void Insert(int? varCompanyCode,string varAdvertiserName,DateTime? varDateAdded,DateTime? varDateModify)
		{
			// The constructor marks the record new, so Save stores a new row and the database
			// assigns its ID.
			CompanyAdvertiser item = new CompanyAdvertiser();
			
			item.CompanyCode = varCompanyCode;
			
			item.AdvertiserName = varAdvertiserName;
			
			item.DateAdded = varDateAdded;
			
			item.DateModify = varDateModify;
			
		    // The user name comes from the web request when there is one, otherwise from the
		    // thread principal; unlike the controller, it is looked up on every call.
		    if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		public static void Update(int varCompanyAdvertiserID,int? varCompanyCode,string varAdvertiserName,DateTime? varDateAdded,DateTime? varDateModify)
		{
			CompanyAdvertiser item = new CompanyAdvertiser();
			
				item.CompanyAdvertiserID = varCompanyAdvertiserID;
			
				item.CompanyCode = varCompanyCode;
			
				item.AdvertiserName = varAdvertiserName;
			
				item.DateAdded = varDateAdded;
			
				item.DateModify = varDateModify;
			
			// Clearing IsNew makes Save write to the existing row keyed by varCompanyAdvertiserID
			// instead of inserting a new one.
			item.IsNew = false;
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
        #endregion
    
        #region Typed Columns

        
        public static TableSchema.TableColumn CompanyAdvertiserIDColumn
        {
            // Index 0 is the first column added in GetTableSchema; each of these accessors depends
            // on that add order, from 0 for the key up to 4 for DateModify.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn CompanyCodeColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn AdvertiserNameColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn DateAddedColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn DateModifyColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        #endregion
        #region Columns Struct
        /// <summary>
        /// Column-name strings used by the properties and available to callers building queries,
        /// for example Where(CompanyAdvertiser.Columns.AdvertiserName, value).
        /// </summary>
        public struct Columns
        {
            public static string CompanyAdvertiserID = @"CompanyAdvertiserID";
            
            public static string CompanyCode = @"CompanyCode";
            
            public static string AdvertiserName = @"AdvertiserName";
            
            public static string DateAdded = @"DateAdded";
            
            public static string DateModify = @"DateModify";
            
        }
        #endregion
        
        #region IAbstractRecord Members
        #region IActiveRecord Members

        /// <summary>
        /// Every explicit interface member below forwards to the ActiveRecord base, so code holding
        /// an IActiveRecord or IRecordBase gets the same behavior as calling the record directly.
        /// </summary>
        QueryCommand IActiveRecord.GetInsertCommand(string userName)
        {
            return base.GetInsertCommand(userName);
        }
        QueryCommand IActiveRecord.GetUpdateCommand(string userName)
        {
            return base.GetUpdateCommand(userName);
        }
        void IActiveRecord.Save()
        {
            base.Save();
        }
        void IActiveRecord.Save(int userId)
        {
            base.Save(userId);
        }
        void IActiveRecord.Save(Guid systemUserId)
        {
            base.Save(systemUserId);
        }
        void IActiveRecord.Save(string userName)
        {
            base.Save(userName);
        }
        QueryCommand IActiveRecord.GetSaveCommand()
        {
            return base.GetSaveCommand();
        }
        QueryCommand IActiveRecord.GetSaveCommand(string userName)
        {
            return base.GetSaveCommand(userName);
        }
        QueryCommand IActiveRecord.GetSelectCommand()
        {
            return base.GetSelectCommand();
        }
        string IActiveRecord.NullExceptionMessage
        {
            get { return base.NullExceptionMessage; }
        }
        string IActiveRecord.InvalidTypeExceptionMessage
        {
            get { return base.InvalidTypeExceptionMessage; }
        }
        string IActiveRecord.LengthExceptionMessage
        {
            get { return base.LengthExceptionMessage; }
        }
        #endregion

        #region IRecordBase Members
        void IRecordBase.MarkNew()
        {
            base.MarkNew();
        }
        void IRecordBase.MarkClean()
        {
            base.MarkClean();
        }
        void IRecordBase.MarkOld()
        {
            base.MarkOld();
        }
        string IRecordBase.Inspect()
        {
            return base.Inspect();
        }
        string IRecordBase.Inspect(bool includeSchemaName)
        {
            return base.Inspect(includeSchemaName);
        }
        DbType IRecordBase.GetDBType(string columnName)
        {
            return base.GetDBType(columnName);
        }
        object IRecordBase.GetPrimaryKeyValue()
        {
            return base.GetPrimaryKeyValue();
        }
        void IRecordBase.SetColumnValue(string columnName, object value)
        {
            base.SetColumnValue(columnName, value);
        }
        T IRecordBase.GetColumnValue<T>(string columnName)
        {
            return base.GetColumnValue<T>(columnName);
        }
        object IRecordBase.GetColumnValue(string columnName)
        {
            return base.GetColumnValue(columnName);
        }
        TableSchema.Table IRecordBase.GetSchema()
        {
            return base.GetSchema();
        }
        string IRecordBase.ToXML()
        {
            return base.ToXML();
        }
        object IRecordBase.NewFromXML(string XML)
        {
            return base.NewFromXML(XML);
        }
        void IRecordBase.LoadAndCloseReader(IDataReader reader)
        {
            base.LoadAndCloseReader(reader);
        }
        TableSchema.TableColumnSettingCollection IRecordBase.GetColumnSettings()
        {
            return base.GetColumnSettings();
        }
        void IRecordBase.CopyTo(DataTable dt)
        {
            base.CopyTo(dt);
        }
        void IRecordBase.CopyFrom(DataRow dr)
        {
            base.CopyFrom(dr);
        }
        bool IRecordBase.HasErrors()
        {
            return base.HasErrors();
        }
        void IRecordBase.ValidateColumnSettings()
        {
            base.ValidateColumnSettings();
        }
        void IRecordBase.LoadFromPost()
        {
            base.LoadFromPost();
        }
        void IRecordBase.LoadFromPost(bool ignorePrimaryKey)
        {
            base.LoadFromPost(ignorePrimaryKey);
        }
        /// <summary>
        /// IsLoaded and IsNew can be set through IRecordBase as well as on the class; the Update
        /// methods set these flags directly before saving.
        /// </summary>
        bool IRecordBase.IsLoaded
        {
            get { return base.IsLoaded; }
            set { base.IsLoaded = value; }
        }
        bool IRecordBase.IsNew
        {
            get { return base.IsNew; }
            set { base.IsNew = value; }
        }
        bool IRecordBase.IsDirty
        {
            get { return base.IsDirty; }
        }
        string IRecordBase.TableName
        {
            get { return base.TableName; }
        }
        string IRecordBase.ProviderName
        {
            get { return base.ProviderName; }
        }
        #endregion
        #endregion
    }
}
