/*
 * Maps the dbo.vProgram view of the Calletor provider onto a SubSonic read-only record with a
 * code, a name and a modification date. SetSQLProps builds the three-column schema into BaseSchema
 * and registers it with the provider under the view's name. Both constructors call it first, and
 * the Schema getter calls it when BaseSchema is still null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;

namespace Calletor
{
	/// <summary>
	/// This is a Read-only wrapper class for the vProgram view.
	/// </summary>
	[Serializable]
	public class VProgram : ReadOnlyRecord<VProgram>, IReadOnlyRecord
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
			// The schema is built and registered with the provider only while IsSchemaInitialized
			// is false.
			if (!IsSchemaInitialized)
			{
				TableSchema.Table schema = new TableSchema.Table("vProgram", TableType.View, DataService.GetInstance("Calletor"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = "dbo";
				
				AddColumn(schema, "ProgramCode", DbType.Int32, 0, false);
				// AnsiString marks a non-Unicode text column with a maximum length of 255. The
				// integer and date columns pass 0.
				AddColumn(schema, "ProgramName", DbType.AnsiString, 255, true);
				AddColumn(schema, "DateModified", DbType.DateTime, 0, false);
				
				BaseSchema = schema;
				DataService.Providers["Calletor"].AddSchema("vProgram", schema);
			}
		}
		
		/// <summary>
		/// No column is flagged as a key, auto-increment or read-only.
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
		/// <summary>
		/// SetDefaults and MarkNew give a blank record that has not been loaded from the database.
		/// </summary>
		public VProgram()
		{
			SetSQLProps();
			SetDefaults();
			MarkNew();
		}
		
		public VProgram(string columnName, object columnValue)
		{
			// The schema has to exist before LoadByParam looks up the row by the given column name
			// and value.
			SetSQLProps();
			LoadByParam(columnName, columnValue);
		}
		#endregion
		
		#region Props
		[XmlAttribute("ProgramCode")]
		[Bindable(true)]
		public int ProgramCode 
		{
			get { return GetColumnValue<int>("ProgramCode"); }
			set { SetColumnValue("ProgramCode", value); }
		}
		
		[XmlAttribute("ProgramName")]
		[Bindable(true)]
		public string ProgramName 
		{
			get { return GetColumnValue<string>("ProgramName"); }
			set { SetColumnValue("ProgramName", value); }
		}
		
		[XmlAttribute("DateModified")]
		[Bindable(true)]
		public DateTime DateModified 
		{
			get { return GetColumnValue<DateTime>("DateModified"); }
			set { SetColumnValue("DateModified", value); }
		}
		
		#endregion
		
		#region Columns Struct
		public struct Columns
		{
			public static string ProgramCode = @"ProgramCode";
			public static string ProgramName = @"ProgramName";
			public static string DateModified = @"DateModified";
		}
		#endregion
	}
}
