/*
 * Maps the dbo view vw_aspnet_Applications, with four columns, to a read-only SubSonic record. The
 * static Schema property builds the column layout through SetSQLProps and GetTableSchema, stores
 * it in BaseSchema and registers it with the "Calletor" provider. CreateQuery and all four
 * constructors go through that path before doing anything else. The constructors then either start
 * a new record or load one by key or by a column value. The typed properties read and write values
 * by the same column names that Columns lists.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;

using SubSonic;
using SubSonic.Utilities;

namespace Calletor
{
	/// <summary>
	/// This is  Read-only wrapper class for the vw_aspnet_Applications view.
	/// </summary>
    [Serializable]
	public class VwAspnetApplication : ReadOnlyRecord<VwAspnetApplication>, IReadOnlyRecord
	{
	
	    /// <summary>
	    /// Column names as static strings, spelled exactly as the ColumnName values given in
	    /// GetTableSchema, so callers can build queries without literal names.
	    /// </summary>
	    public  struct Columns
	    {
			 public static string ApplicationName = @"ApplicationName";
			 public static string LoweredApplicationName = @"LoweredApplicationName";
			 public static string ApplicationId = @"ApplicationId";
			 public static string Description = @"Description";
					
		  }
   
		protected static void SetSQLProps() 
		{
			GetTableSchema();
		}

		/// <summary>
		/// Builds the schema lazily: the first read finds BaseSchema null and runs SetSQLProps, and
		/// later reads return the stored table.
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
		/// The IsSchemaInitialized guard keeps the columns from being built and registered again on
		/// repeated calls, such as the one each constructor makes.
		/// </summary>
		private static void GetTableSchema() 
		{ 
		    if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("vw_aspnet_Applications", TableType.View, DataService.GetInstance("Calletor"));
				// Columns are added in declaration order, so the collection holds ApplicationName,
				// LoweredApplicationName, ApplicationId, Description.
				schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"dbo";
                //columns
                
                TableSchema.TableColumn colvarApplicationName = new TableSchema.TableColumn(schema);
				colvarApplicationName.ColumnName = "ApplicationName";
				colvarApplicationName.DataType = DbType.String;
				// String columns carry a MaxLength of 256 characters.
				colvarApplicationName.MaxLength = 256;
				colvarApplicationName.AutoIncrement = false;
				colvarApplicationName.IsNullable = false;
				colvarApplicationName.IsPrimaryKey = false;
				colvarApplicationName.IsForeignKey = false;
				colvarApplicationName.IsReadOnly = false;
				
				schema.Columns.Add(colvarApplicationName);
				
				TableSchema.TableColumn colvarLoweredApplicationName = new TableSchema.TableColumn(schema);
				colvarLoweredApplicationName.ColumnName = "LoweredApplicationName";
				colvarLoweredApplicationName.DataType = DbType.String;
				colvarLoweredApplicationName.MaxLength = 256;
				colvarLoweredApplicationName.AutoIncrement = false;
				colvarLoweredApplicationName.IsNullable = false;
				colvarLoweredApplicationName.IsPrimaryKey = false;
				colvarLoweredApplicationName.IsForeignKey = false;
				colvarLoweredApplicationName.IsReadOnly = false;
				
				schema.Columns.Add(colvarLoweredApplicationName);
				
				TableSchema.TableColumn colvarApplicationId = new TableSchema.TableColumn(schema);
				colvarApplicationId.ColumnName = "ApplicationId";
				colvarApplicationId.DataType = DbType.Guid;
				// The Guid column uses MaxLength 0, since a fixed-size type has no length limit.
				colvarApplicationId.MaxLength = 0;
				colvarApplicationId.AutoIncrement = false;
				colvarApplicationId.IsNullable = false;
				colvarApplicationId.IsPrimaryKey = false;
				colvarApplicationId.IsForeignKey = false;
				colvarApplicationId.IsReadOnly = false;
				
				schema.Columns.Add(colvarApplicationId);
				
				TableSchema.TableColumn colvarDescription = new TableSchema.TableColumn(schema);
				colvarDescription.ColumnName = "Description";
				colvarDescription.DataType = DbType.String;
				colvarDescription.MaxLength = 256;
				colvarDescription.AutoIncrement = false;
				// Description is the only nullable column, so its property may return null while
				// the other string columns are declared non-null.
				colvarDescription.IsNullable = true;
				colvarDescription.IsPrimaryKey = false;
				colvarDescription.IsForeignKey = false;
				colvarDescription.IsReadOnly = false;
				
				schema.Columns.Add(colvarDescription);
				
				
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["Calletor"].AddSchema("vw_aspnet_Applications",schema);
			}
		}

		/// <summary>
		/// Each call returns a fresh Query bound to Schema, which also forces the schema to be
		/// built if it has not been yet.
		/// </summary>
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}

		/// <summary>
		/// Starts an unsaved record: schema first, then SetDefaults, then MarkNew.
		/// </summary>
		public VwAspnetApplication()
		{
			SetSQLProps();
			SetDefaults();
			MarkNew();
		}

		/// <summary>
		/// With false, neither defaults call runs and only MarkNew follows the schema setup. With
		/// true, ForceDefaults is called instead of SetDefaults.
		/// </summary>
		public VwAspnetApplication(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if (useDatabaseDefaults)
			{
				ForceDefaults();
			}
			MarkNew();
		}

		/// <summary>
		/// Loads an existing row through LoadByKey instead of marking the record new.
		/// </summary>
		public VwAspnetApplication(object keyID)
		{
			SetSQLProps();
			LoadByKey(keyID);
		}

		/// <summary>
		/// Loads the row whose named column equals the given value, e.g. ("ApplicationName", name).
		/// </summary>
		public VwAspnetApplication(string columnName, object columnValue)
		{
			SetSQLProps();
			LoadByParam(columnName, columnValue);
		}

		#region Props

          
		/// <summary>
		/// Each property is serialized as an XML attribute named after its column, and it reads or
		/// writes through the column-value helpers below.
		/// </summary>
		[XmlAttribute("ApplicationName")]
		[Bindable(true)]
		public string ApplicationName 
		{
			get
			{
				return GetColumnValue<string>("ApplicationName");
			}
			set
			{
				SetColumnValue("ApplicationName", value);
			}
		}
		  
		[XmlAttribute("LoweredApplicationName")]
		[Bindable(true)]
		public string LoweredApplicationName 
		{
			get
			{
				return GetColumnValue<string>("LoweredApplicationName");
			}
			set
			{
				SetColumnValue("LoweredApplicationName", value);
			}
		}
		  
		[XmlAttribute("ApplicationId")]
		[Bindable(true)]
		public Guid ApplicationId 
		{
			get
			{
				return GetColumnValue<Guid>("ApplicationId");
			}
			set
			{
				SetColumnValue("ApplicationId", value);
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

		/// <summary>
		/// Hides the base generic accessor with a public one that forwards unchanged, so callers
		/// outside the class can read any column by name.
		/// </summary>
		public new CT GetColumnValue<CT>(string columnName)
		{
			return base.GetColumnValue<CT>(columnName);
		}

		/// <summary>
		/// Untyped variant that returns the raw column value as object.
		/// </summary>
		public object GetColumnValue(string columnName)
		{
			return base.GetColumnValue<object>(columnName);
		}
	}
}
