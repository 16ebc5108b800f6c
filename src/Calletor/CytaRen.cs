/*
 * Describes the vw_aspnet_Roles view to the SubSonic data layer and exposes its rows as read-only
 * records. The schema is built once, lazily. The constructors, the Schema property and CreateQuery
 * all go through SetSQLProps, which calls GetTableSchema. GetTableSchema builds the column list,
 * stores it in BaseSchema and registers it with the "Calletor" provider, so later queries against
 * the view can find it. Typed properties read and write values by column name, and the Columns
 * struct holds those names as strings for building queries.
 */
using System;
using SubSonic.Sugar;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using SubSonic.Utilities;
using SubSonic;
namespace Calletor{
#region Views

#region VwAspnetRoleCollection
    /// <summary>
    /// Strongly-typed collection for the VwAspnetRole class.
    /// </summary>
    [Serializable]
    public partial class VwAspnetRoleCollection : ReadOnlyList<VwAspnetRole, VwAspnetRoleCollection>
    {
        /// <summary>
        /// Empty constructor; all list behaviour comes from ReadOnlyList, typed to VwAspnetRole
        /// items and to this collection type.
        /// </summary>
        public VwAspnetRoleCollection() {}
    }
#endregion

#region VwAspnetRole
    /// <summary>
    /// This is  Read-only wrapper class for the vw_aspnet_Roles view.
    /// </summary>
    [Serializable]
    public partial class VwAspnetRole : ReadOnlyRecord<VwAspnetRole>, IReadOnlyRecord
    {
    
	    #region Default Settings
	    /// <summary>
	    /// Every constructor calls this first, so the schema exists before any load, default or
	    /// MarkNew call relies on it.
	    /// </summary>
	    protected static void SetSQLProps() 
	    {
		    GetTableSchema();
	    }
	    #endregion
        #region Schema Accessor

        /// <summary>
        /// Lazy accessor: the first read while BaseSchema is null triggers the build, and later
        /// reads return the stored table.
        /// </summary>
        public static TableSchema.Table Schema
        {
            get
            {
                if (BaseSchema == null)
                {
                    SetSQLProps();
                } 
                return BaseSchema;
            }
        }

        /// <summary>
        /// Guarded by IsSchemaInitialized, so repeated calls from each constructor do not rebuild
        /// or re-register the schema.
        /// </summary>
        private static void GetTableSchema() 
        {
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("vw_aspnet_Roles", TableType.View, DataService.GetInstance("Calletor"));
                // The column collection must be created before any column is added below.
                schema.Columns = new TableSchema.TableColumnCollection();
                // Sets the schema owner as "dbo"; a verbatim string holding a plain identifier.
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarApplicationId = new TableSchema.TableColumn(schema);
                // Column names must match the view's column names exactly, because the properties
                // below look values up by these same strings.
                colvarApplicationId.ColumnName = "ApplicationId";
                // Guid columns are fixed-size, so MaxLength is given as 0 rather than a character
                // limit.
                colvarApplicationId.DataType = DbType.Guid;
                colvarApplicationId.MaxLength = 0;
                colvarApplicationId.AutoIncrement = false;
                colvarApplicationId.IsNullable = false;
                colvarApplicationId.IsPrimaryKey = false;
                colvarApplicationId.IsForeignKey = false;
                colvarApplicationId.IsReadOnly = false;
                
                schema.Columns.Add(colvarApplicationId);
                
                // None of the five columns is flagged as primary key or foreign key, and only
                // Description allows nulls.
                TableSchema.TableColumn colvarRoleId = new TableSchema.TableColumn(schema);
                colvarRoleId.ColumnName = "RoleId";
                colvarRoleId.DataType = DbType.Guid;
                colvarRoleId.MaxLength = 0;
                colvarRoleId.AutoIncrement = false;
                colvarRoleId.IsNullable = false;
                colvarRoleId.IsPrimaryKey = false;
                colvarRoleId.IsForeignKey = false;
                colvarRoleId.IsReadOnly = false;
                
                schema.Columns.Add(colvarRoleId);
                
                TableSchema.TableColumn colvarRoleName = new TableSchema.TableColumn(schema);
                colvarRoleName.ColumnName = "RoleName";
                colvarRoleName.DataType = DbType.String;
                // String columns are declared with a length of 256 characters; RoleName,
                // LoweredRoleName and Description all use this value.
                colvarRoleName.MaxLength = 256;
                colvarRoleName.AutoIncrement = false;
                colvarRoleName.IsNullable = false;
                colvarRoleName.IsPrimaryKey = false;
                colvarRoleName.IsForeignKey = false;
                colvarRoleName.IsReadOnly = false;
                
                schema.Columns.Add(colvarRoleName);
                
                TableSchema.TableColumn colvarLoweredRoleName = new TableSchema.TableColumn(schema);
                colvarLoweredRoleName.ColumnName = "LoweredRoleName";
                colvarLoweredRoleName.DataType = DbType.String;
                colvarLoweredRoleName.MaxLength = 256;
                colvarLoweredRoleName.AutoIncrement = false;
                colvarLoweredRoleName.IsNullable = false;
                colvarLoweredRoleName.IsPrimaryKey = false;
                colvarLoweredRoleName.IsForeignKey = false;
                colvarLoweredRoleName.IsReadOnly = false;
                
                schema.Columns.Add(colvarLoweredRoleName);
                
                TableSchema.TableColumn colvarDescription = new TableSchema.TableColumn(schema);
                colvarDescription.ColumnName = "Description";
                colvarDescription.DataType = DbType.String;
                colvarDescription.MaxLength = 256;
                colvarDescription.AutoIncrement = false;
                colvarDescription.IsNullable = true;
                colvarDescription.IsPrimaryKey = false;
                colvarDescription.IsForeignKey = false;
                colvarDescription.IsReadOnly = false;
                
                schema.Columns.Add(colvarDescription);
                
                // Storing the table in BaseSchema is what makes the Schema getter stop calling
                // SetSQLProps on later reads.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["Calletor"].AddSchema("vw_aspnet_Roles",schema);
            }
        }

	#endregion
	#region Query Builder
	    /// <summary>
	    /// Going through the Schema property ensures the schema is built before the Query object is
	    /// created.
	    /// </summary>
	    public static Query CreateQuery()
	    {
		    return new Query(Schema);
	    }
	#endregion
	#region .ctors
	    /// <summary>
	    /// Fills column defaults through SetDefaults, then marks the record as new rather than
	    /// loaded.
	    /// </summary>
	    public VwAspnetRole()
	    {
            SetSQLProps();
            SetDefaults();
            MarkNew();
        }

        /// <summary>
        /// With true, defaults come from ForceDefaults; with false, no defaults are applied. Either
        /// way the record is marked new.
        /// </summary>
        public VwAspnetRole(bool useDatabaseDefaults)
	    {
		    SetSQLProps();
		    if(useDatabaseDefaults)
		    {
				ForceDefaults();
			}
			MarkNew();
	    }
	    
	    /// <summary>
	    /// Loads a row by key value through the base class's LoadByKey.
	    /// </summary>
	    public VwAspnetRole(object keyID)
	    {
		    SetSQLProps();
		    LoadByKey(keyID);
	    }
    	 
	    /// <summary>
	    /// Loads the row whose given column equals the given value, for example ("RoleName",
	    /// "admin").
	    /// </summary>
	    public VwAspnetRole(string columnName, object columnValue)
        {
            SetSQLProps();
            LoadByParam(columnName,columnValue);
        }
	#endregion
	#region Props
	  
	  /// <summary>
	  /// Each property maps one column by its literal name to GetColumnValue and SetColumnValue.
	  /// The XmlAttribute makes it serialize as an attribute of that name.
	  /// </summary>
	  [XmlAttribute("ApplicationId")]
	  [Bindable(true)]
	  public System.Guid ApplicationId 
	  {
		  get
		  {
			  return GetColumnValue<System.Guid>("ApplicationId");
		  }
            set 
		  {
			  SetColumnValue("ApplicationId", value);
            }
        }
	        
	  [XmlAttribute("RoleId")]
	  [Bindable(true)]
	  public Guid RoleId 
	  {
		  get
		  {
			  return GetColumnValue<Guid>("RoleId");
		  }
            set 
		  {
			  SetColumnValue("RoleId", value);
            }
        }
	        
	  [XmlAttribute("RoleName")]
	  [Bindable(true)]
	  public string RoleName 
	  {
		  get
		  {
			  return GetColumnValue<string>("RoleName");
		  }
            set 
		  {
			  SetColumnValue("RoleName", value);
            }
        }
	        
	  [XmlAttribute("LoweredRoleName")]
	  [Bindable(true)]
	  public string LoweredRoleName 
	  {
		  get
		  {
			  return GetColumnValue<string>("LoweredRoleName");
		  }
            set 
		  {
			  SetColumnValue("LoweredRoleName", value);
            }
        }
	        
	  [XmlAttribute("Description")]
	  [Bindable(true)]
	  public string Description 
	  {
		  get
		  {
			  return GetColumnValue<string>("Description");
		  }
            set 
		  {
			  SetColumnValue("Description", value);
            }
        }
	
	#endregion
    #region Columns Struct
        /// <summary>
        /// Hides the base generic accessor with a public one that simply delegates, so callers
        /// outside the class can read any column by name.
        /// </summary>
        public new CT GetColumnValue<CT>(string columnName)
        {
            return base.GetColumnValue<CT>(columnName);
        }

        /// <summary>
        /// Untyped overload; it returns the raw column value as object.
        /// </summary>
        public object GetColumnValue(string columnName)
        {
            return base.GetColumnValue<object>(columnName);
        }

        /// <summary>
        /// Column-name constants for building queries; each value equals the ColumnName set in
        /// GetTableSchema.
        /// </summary>
        public struct Columns
        {
            public static string ApplicationId = @"ApplicationId";
            public static string RoleId = @"RoleId";
            public static string RoleName = @"RoleName";
            public static string LoweredRoleName = @"LoweredRoleName";
            public static string Description = @"Description";
        }
    #endregion
	
	
    }
#endregion

#region VOrderDetailCollection
        [Serializable]
        public partial class VOrderDetailCollection : ReadOnlyList<VOrderDetail,VOrderDetailCollection> {
        public VOrderDetailCollection() {}
        }
#endregion


#endregion

}
