/*
 * Maps the dbo.vOrder view of the Calletor provider onto a SubSonic read-only record with four
 * columns. The column list is built into a TableSchema.Table, kept as BaseSchema and registered
 * with the provider. Each constructor and the Schema getter run SetSQLProps first, so the schema
 * exists before any column is read or loaded. Properties get and set values by the same names that
 * the Columns struct lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is a Read-only wrapper class for the vOrder view.
	/// </summary>
	[Serializable]
	public class VOrder : ReadOnlyRecord<VOrder>, IReadOnlyRecord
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
				// Builds the schema on first use, so a static query can read Schema before any
				// instance exists.
				if (BaseSchema == null)
				{
					SetSQLProps();
				}
				return BaseSchema;
			}
		}
		
		private static void GetTableSchema() 
		{
			// Once IsSchemaInitialized holds, later constructions skip rebuilding the columns and
			// re-registering the view.
			if (!IsSchemaInitialized)
			{
				TableSchema.Table schema = new TableSchema.Table("vOrder", TableType.View, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = "dbo";
				
				AddColumn(schema, "OrderID", DbType.Int32, 0, false);
				AddColumn(schema, "SiteUserID", DbType.Int32, 0, true);
				AddColumn(schema, "CompanyCode", DbType.Int32, 0, true);
				AddColumn(schema, "DateAdded", DbType.DateTime, 0, false);
				
				BaseSchema = schema;
				DataService.Providers["Calletor"].AddSchema("vOrder", schema);
			}
		}
		
		/// <summary>
		/// Every column added here gets false for auto-increment, primary key, foreign key and
		/// read-only. Non-string columns pass 0 as their length.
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
		public VOrder()
		{
			SetSQLProps();
			SetDefaults();
			MarkNew();
		}
		
		public VOrder(string columnName, object columnValue)
		{
			// The schema must be set up before LoadByParam runs. For example, new
			// VOrder(VOrder.Columns.OrderID, 5) loads the row whose OrderID is 5.
			SetSQLProps();
			LoadByParam(columnName, columnValue);
		}
		#endregion
		
		#region Props
		[XmlAttribute("OrderID")]
		[Bindable(true)]
		public int OrderID 
		{
			get { return GetColumnValue<int>("OrderID"); }
			set { SetColumnValue("OrderID", value); }
		}
		
		/// <summary>
		/// This is int? because the column is added as nullable, while the non-nullable OrderID and
		/// DateAdded map to plain int and DateTime.
		/// </summary>
		[XmlAttribute("SiteUserID")]
		[Bindable(true)]
		public int? SiteUserID 
		{
			get { return GetColumnValue<int?>("SiteUserID"); }
			set { SetColumnValue("SiteUserID", value); }
		}
		
		[XmlAttribute("CompanyCode")]
		[Bindable(true)]
		public int? CompanyCode 
		{
			get { return GetColumnValue<int?>("CompanyCode"); }
			set { SetColumnValue("CompanyCode", value); }
		}
		
		[XmlAttribute("DateAdded")]
		[Bindable(true)]
		public DateTime DateAdded 
		{
			get { return GetColumnValue<DateTime>("DateAdded"); }
			set { SetColumnValue("DateAdded", value); }
		}
		
		#endregion
		
		#region Columns Struct
		public struct Columns
		{
			public static string OrderID = @"OrderID";
			public static string SiteUserID = @"SiteUserID";
			public static string CompanyCode = @"CompanyCode";
			public static string DateAdded = @"DateAdded";
		}
		#endregion
	}
}
