/*
 * Maps the dbo.vSiteUser view of the Calletor provider onto a SubSonic read-only record with
 * fourteen columns. These cover a user's login and contact fields, company, role, active flags,
 * validity dates and the date added. SetSQLProps builds the schema once into BaseSchema and
 * registers it with the provider; every constructor and the Schema getter reach it before any
 * column is used. Two static properties return columns by their position in that schema, so they
 * depend on the order in which the columns are added.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is a Read-only wrapper class for the vSiteUser view.
	/// </summary>
	[Serializable]
	public class VSiteUser : ReadOnlyRecord<VSiteUser>, IReadOnlyRecord
	{
		#region Default Settings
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
				if (BaseSchema == null)
				{
					SetSQLProps();
				}
				return BaseSchema;
			}
		}
		
		private static void GetTableSchema() 
		{
			// While IsSchemaInitialized is true, the column list below is not rebuilt.
			if (!IsSchemaInitialized)
			{
				TableSchema.Table schema = new TableSchema.Table("vSiteUser", TableType.View, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = "dbo";
				
				// The order of these calls sets each column's index in Schema.Columns, which
				// CompanyCodeColumn and RoleNameColumn read by position. Inserting or moving a
				// line above RoleName shifts those indexes.
				AddColumn(schema, "SiteUserID", DbType.Int32, 0, false);
				// String columns are Unicode with the given maximum length. CompanyName is
				// AnsiString, which is non-Unicode.
				AddColumn(schema, "UserName", DbType.String, 50, true);
				AddColumn(schema, "FullName", DbType.String, 100, true);
				AddColumn(schema, "Email", DbType.String, 100, true);
				AddColumn(schema, "Password", DbType.String, 128, true);
				AddColumn(schema, "Cell", DbType.String, 20, true);
				AddColumn(schema, "CompanyCode", DbType.Int32, 0, true);
				AddColumn(schema, "CompanyName", DbType.AnsiString, 255, true);
				AddColumn(schema, "RoleName", DbType.String, 256, true);
				AddColumn(schema, "Active", DbType.Boolean, 0, false);
				AddColumn(schema, "UserCountryActive", DbType.Boolean, 0, true);
				AddColumn(schema, "ValidFrom", DbType.DateTime, 0, true);
				AddColumn(schema, "ValidTo", DbType.DateTime, 0, true);
				AddColumn(schema, "DateAdded", DbType.DateTime, 0, false);
				
				BaseSchema = schema;
				DataService.Providers["Calletor"].AddSchema("vSiteUser", schema);
			}
		}
		
		/// <summary>
		/// Every column gets false for auto-increment, primary key, foreign key and read-only.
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
		
		#region .ctors
		public VSiteUser()
		{
			SetSQLProps();
			SetDefaults();
			MarkNew();
		}
		
		/// <summary>
		/// SetSQLProps comes first because LoadByParam needs the schema. For example, new
		/// VSiteUser(VSiteUser.Columns.UserName, name) loads the row with that user name.
		/// </summary>
		public VSiteUser(string columnName, object columnValue)
		{
			SetSQLProps();
			LoadByParam(columnName, columnValue);
		}
		#endregion
		
		#region Props
		[XmlAttribute("SiteUserID")]
		[Bindable(true)]
		public int SiteUserID 
		{
			get { return GetColumnValue<int>("SiteUserID"); }
			set { SetColumnValue("SiteUserID", value); }
		}
		
		[XmlAttribute("UserName")]
		[Bindable(true)]
		public string UserName 
		{
			get { return GetColumnValue<string>("UserName"); }
			set { SetColumnValue("UserName", value); }
		}
		
		[XmlAttribute("FullName")]
		[Bindable(true)]
		public string FullName 
		{
			get { return GetColumnValue<string>("FullName"); }
			set { SetColumnValue("FullName", value); }
		}
		
		[XmlAttribute("Email")]
		[Bindable(true)]
		public string Email 
		{
			get { return GetColumnValue<string>("Email"); }
			set { SetColumnValue("Email", value); }
		}
		
		[XmlAttribute("Password")]
		[Bindable(true)]
		public string Password 
		{
			get { return GetColumnValue<string>("Password"); }
			set { SetColumnValue("Password", value); }
		}
		
		[XmlAttribute("Cell")]
		[Bindable(true)]
		public string Cell 
		{
			get { return GetColumnValue<string>("Cell"); }
			set { SetColumnValue("Cell", value); }
		}
		
		[XmlAttribute("CompanyCode")]
		[Bindable(true)]
		public int? CompanyCode 
		{
			get { return GetColumnValue<int?>("CompanyCode"); }
			set { SetColumnValue("CompanyCode", value); }
		}
		
		[XmlAttribute("CompanyName")]
		[Bindable(true)]
		public string CompanyName 
		{
			get { return GetColumnValue<string>("CompanyName"); }
			set { SetColumnValue("CompanyName", value); }
		}
		
		[XmlAttribute("RoleName")]
		[Bindable(true)]
		public string RoleName 
		{
			get { return GetColumnValue<string>("RoleName"); }
			set { SetColumnValue("RoleName", value); }
		}
		
		[XmlAttribute("Active")]
		[Bindable(true)]
		public bool Active 
		{
			get { return GetColumnValue<bool>("Active"); }
			set { SetColumnValue("Active", value); }
		}
		
		/// <summary>
		/// Nullable columns map to nullable types such as bool? and DateTime?, while Active and
		/// DateAdded, added as non-nullable, map to plain bool and DateTime.
		/// </summary>
		[XmlAttribute("UserCountryActive")]
		[Bindable(true)]
		public bool? UserCountryActive 
		{
			get { return GetColumnValue<bool?>("UserCountryActive"); }
			set { SetColumnValue("UserCountryActive", value); }
		}
		
		[XmlAttribute("ValidFrom")]
		[Bindable(true)]
		public DateTime? ValidFrom 
		{
			get { return GetColumnValue<DateTime?>("ValidFrom"); }
			set { SetColumnValue("ValidFrom", value); }
		}
		
		[XmlAttribute("ValidTo")]
		[Bindable(true)]
		public DateTime? ValidTo 
		{
			get { return GetColumnValue<DateTime?>("ValidTo"); }
			set { SetColumnValue("ValidTo", value); }
		}
		
		[XmlAttribute("DateAdded")]
		[Bindable(true)]
		public DateTime DateAdded 
		{
			get { return GetColumnValue<DateTime>("DateAdded"); }
			set { SetColumnValue("DateAdded", value); }
		}
		
		#endregion
		
		#region Typed Columns
		/// <summary>
		/// Index 6 is the seventh AddColumn call, counting SiteUserID as 0, UserName 1, FullName 2,
		/// Email 3, Password 4, Cell 5, then CompanyCode 6. Reading Schema also builds the schema
		/// if needed.
		/// </summary>
		public static TableSchema.TableColumn CompanyCodeColumn
		{
			get { return Schema.Columns[6]; }
		}
		
		/// <summary>
		/// Index 8 follows CompanyName at 7, giving RoleName. It must be changed if the column
		/// order above changes.
		/// </summary>
		public static TableSchema.TableColumn RoleNameColumn
		{
			get { return Schema.Columns[8]; }
		}
		
		#endregion
		
		#region Columns Struct
		/// <summary>
		/// These are static string fields, not constants, holding each column name exactly as
		/// AddColumn registers it. They are for naming columns in loads and queries.
		/// </summary>
		public struct Columns
		{
			public static string SiteUserID = @"SiteUserID";
			public static string UserName = @"UserName";
			public static string FullName = @"FullName";
			public static string Email = @"Email";
			public static string Password = @"Password";
			public static string Cell = @"Cell";
			public static string CompanyCode = @"CompanyCode";
			public static string CompanyName = @"CompanyName";
			public static string RoleName = @"RoleName";
			public static string Active = @"Active";
			public static string UserCountryActive = @"UserCountryActive";
			public static string ValidFrom = @"ValidFrom";
			public static string ValidTo = @"ValidTo";
			public static string DateAdded = @"DateAdded";
		}
		#endregion
	}
}
