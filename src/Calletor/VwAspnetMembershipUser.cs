/*
 * Maps the dbo.vw_aspnet_MembershipUsers view of the Calletor provider onto a SubSonic read-only
 * record that exposes only the UserId column. The schema is built by SetSQLProps into BaseSchema
 * and registered with the provider. Both constructors and the Schema getter call it first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is a Read-only wrapper class for the vw_aspnet_MembershipUsers view.
	/// </summary>
	[Serializable]
	public class VwAspnetMembershipUser : ReadOnlyRecord<VwAspnetMembershipUser>, IReadOnlyRecord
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
			if (!IsSchemaInitialized)
			{
				TableSchema.Table schema = new TableSchema.Table("vw_aspnet_MembershipUsers", TableType.View, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = "dbo";
				
				// Only one column is mapped: a non-nullable Guid, read back as Guid rather than
				// Guid?.
				AddColumn(schema, "UserId", DbType.Guid, 0, false);
				
				BaseSchema = schema;
				DataService.Providers["Calletor"].AddSchema("vw_aspnet_MembershipUsers", schema);
			}
		}
		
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
		public VwAspnetMembershipUser()
		{
			SetSQLProps();
			SetDefaults();
			MarkNew();
		}
		
		public VwAspnetMembershipUser(string columnName, object columnValue)
		{
			SetSQLProps();
			// LoadByParam needs the schema that SetSQLProps has just set up. For example, new
			// VwAspnetMembershipUser(VwAspnetMembershipUser.Columns.UserId, id) loads the row with
			// that Guid.
			LoadByParam(columnName, columnValue);
		}
		#endregion
		
		#region Props
		[XmlAttribute("UserId")]
		[Bindable(true)]
		public Guid UserId 
		{
			get { return GetColumnValue<Guid>("UserId"); }
			set { SetColumnValue("UserId", value); }
		}
		
		#endregion
		
		#region Columns Struct
		public struct Columns
		{
			/// <summary>
			/// The name matches the one passed to AddColumn, so it can name the column in loads and
			/// queries.
			/// </summary>
			public static string UserId = @"UserId";
		}
		#endregion
	}
}
