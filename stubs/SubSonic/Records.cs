// Replaces SubSonic 2's record classes: IRecordBase, IReadOnlyRecord, IActiveRecord, RecordBase<T>,
// ReadOnlyRecord<T> and ActiveRecord<T>. A record holds its column values by column name; the table layout
// is the static schema that each generated class builds and registers once per record type.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace SubSonic
{
    public interface IRecordBase
    {
        void MarkNew();
        void MarkClean();
        void MarkOld();
        string Inspect();
        string Inspect(bool useHtml);
        DbType GetDBType(string columnName);
        object GetPrimaryKeyValue();
        void SetColumnValue(string columnName, object oValue);
        CT GetColumnValue<CT>(string columnName);
        object GetColumnValue(string columnName);
        TableSchema.Table GetSchema();
        string ToXML();
        object NewFromXML(string xml);
        void LoadAndCloseReader(IDataReader dataReader);
        TableSchema.TableColumnSettingCollection GetColumnSettings();
        void CopyTo(DataTable dataTable);
        void CopyFrom(DataRow row);
        bool HasErrors();
        void ValidateColumnSettings();
        void LoadFromPost();
        void LoadFromPost(bool validatePost);
        bool IsLoaded { get; set; }
        bool IsNew { get; set; }
        bool IsDirty { get; }
        string TableName { get; }
        string ProviderName { get; }
    }

    public interface IReadOnlyRecord : IRecordBase { }

    public interface IActiveRecord : IRecordBase
    {
        QueryCommand GetInsertCommand(string userName);
        QueryCommand GetUpdateCommand(string userName);
        void Save();
        void Save(int userID);
        void Save(Guid userID);
        void Save(string userName);
        QueryCommand GetSaveCommand();
        QueryCommand GetSaveCommand(string userName);
        QueryCommand GetSelectCommand();
        string NullExceptionMessage { get; }
        string InvalidTypeExceptionMessage { get; }
        string LengthExceptionMessage { get; }
    }

    [Serializable]
    public abstract class RecordBase<T> : IRecordBase where T : RecordBase<T>, new()
    {
        /// <summary>The table layout of T (one per record type), set by the generated GetTableSchema.</summary>
        public static TableSchema.Table BaseSchema { get; set; }
        public static bool IsSchemaInitialized => BaseSchema != null;

        internal static TableSchema.Table Table
        {
            get { if (BaseSchema == null) new T(); return BaseSchema; }
        }

        readonly TableSchema.TableColumnSettingCollection settings = new TableSchema.TableColumnSettingCollection();
        readonly System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();

        public bool IsNew { get; set; }
        public bool IsLoaded { get; set; }
        public bool IsDirty => settings.Any(s => s.IsDirty);
        public string TableName => Table.TableName;
        public string ProviderName => Table.Provider.Name;
        public string NullExceptionMessage => "{0} requires a value";
        public string InvalidTypeExceptionMessage => "{0} is not a valid {1}";
        public string LengthExceptionMessage => "{0} exceeds the maximum length of {1}";

        public void MarkNew() { IsNew = true; }
        public void MarkOld() { IsNew = false; }
        public void MarkClean() { settings.ForEach(s => s.IsDirty = false); }

        public TableSchema.Table GetSchema() => Table;
        public TableSchema.TableColumnSettingCollection GetColumnSettings() => settings;
        public DbType GetDBType(string columnName) => Table.GetColumn(columnName).DataType;
        public object GetPrimaryKeyValue() => GetColumnValue(Table.PrimaryKey.ColumnName);

        public object GetColumnValue(string columnName) => settings.Get(columnName)?.CurrentValue;

        /// <summary>The record as text: its first text column (the callers use a Company as its name).</summary>
        public override string ToString() =>
            Convert.ToString(GetColumnValue(Table.Columns.FirstOrDefault(c => c.DataType == DbType.String || c.DataType == DbType.AnsiString)?.ColumnName ?? ""));

        public CT GetColumnValue<CT>(string columnName)
        {
            object v = ChangeType(GetColumnValue(columnName), typeof(CT));
            return v == null ? default(CT) : (CT)v;
        }

        public void SetColumnValue(string columnName, object oValue) => Set(columnName, oValue, true);

        void Set(string columnName, object value, bool dirty)
        {
            var s = settings.Get(columnName);
            if (s == null)
                settings.Add(s = new TableSchema.TableColumnSetting { ColumnName = BaseSchema?.GetColumn(columnName)?.ColumnName ?? columnName });
            s.CurrentValue = value is DBNull ? null : value;
            s.IsDirty |= dirty;
        }

        protected virtual void SetPrimaryKey(object oValue) => SetColumnValue(Table.PrimaryKey.ColumnName, oValue);

        /// <summary>A value as the given type (Nullable, Guid, bool from numbers or text, invariant culture).</summary>
        internal static object ChangeType(object v, Type t)
        {
            if (v == null || v is DBNull) return null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(Guid)) return v is byte[] b ? new Guid(b) : new Guid(v.ToString());
            if (t == typeof(bool) && v is string str) return str.Trim() == "1" || str.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t.IsEnum) return Enum.ToObject(t, v);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        /// <summary>Gives the columns without a value their DefaultSetting (a SQL Server expression such as
        /// (getdate()), ((0)), (N'x')), evaluated here.</summary>
        public virtual void SetDefaults() => ApplyDefaults(false);

        /// <summary>Gives every column with a DefaultSetting that value.</summary>
        public void ForceDefaults() => ApplyDefaults(true);

        void ApplyDefaults(bool force)
        {
            foreach (var c in Table.Columns)
                if (!string.IsNullOrEmpty(c.DefaultSetting) && (force || GetColumnValue(c.ColumnName) == null))
                    Set(c.ColumnName, EvalDefault(c.DefaultSetting), false);
        }

        static object EvalDefault(string expr)
        {
            expr = expr.Trim();
            while (expr.StartsWith("(") && expr.EndsWith(")") && expr.IndexOf(')') >= expr.LastIndexOf('(')) expr = expr.Substring(1, expr.Length - 2).Trim();
            if (expr.Equals("getdate()", StringComparison.OrdinalIgnoreCase)) return DateTime.Now;
            if (expr.Equals("newid()", StringComparison.OrdinalIgnoreCase)) return Guid.NewGuid();
            if (expr.StartsWith("N'")) expr = expr.Substring(1);
            if (expr.StartsWith("'")) return expr.Substring(1, expr.Length - 2).Replace("''", "'");
            return decimal.Parse(expr, CultureInfo.InvariantCulture);
        }

        /// <summary>Takes the values of the reader's current row for the columns of the schema.</summary>
        internal void Load(IDataRecord r)
        {
            for (int i = 0; i < r.FieldCount; i++)
                if (Table.GetColumn(r.GetName(i)) != null)
                    Set(r.GetName(i), r.GetValue(i), false);
            IsLoaded = true;
            IsNew = false;
            MarkClean();
        }

        public void LoadAndCloseReader(IDataReader dataReader)
        {
            using (dataReader)
                if (dataReader.Read()) Load(dataReader);
        }

        public void CopyTo(DataTable dataTable)
        {
            DataRow row = dataTable.NewRow();
            foreach (var c in Table.Columns)
            {
                if (!dataTable.Columns.Contains(c.ColumnName)) dataTable.Columns.Add(c.ColumnName, typeof(object));
                row[c.ColumnName] = GetColumnValue(c.ColumnName) ?? DBNull.Value;
            }
            dataTable.Rows.Add(row);
        }

        public void CopyFrom(DataRow row)
        {
            foreach (DataColumn dc in row.Table.Columns)
                if (Table.GetColumn(dc.ColumnName) != null) SetColumnValue(dc.ColumnName, row[dc]);
        }

        public void ValidateColumnSettings()
        {
            errors.Clear();
            foreach (var c in Table.Columns)
            {
                object v = GetColumnValue(c.ColumnName);
                if (v == null && !c.IsNullable && !c.AutoIncrement && string.IsNullOrEmpty(c.DefaultSetting))
                    errors.Add(string.Format(NullExceptionMessage, c.ColumnName));
                else if (v is string s && c.MaxLength > 0 && s.Length > c.MaxLength)
                    errors.Add(string.Format(LengthExceptionMessage, c.ColumnName, c.MaxLength));
                else if (v != null)
                    try { ChangeType(v, TypeOf(c.DataType)); }
                    catch (Exception) { errors.Add(string.Format(InvalidTypeExceptionMessage, c.ColumnName, c.DataType)); }
            }
        }

        static Type TypeOf(DbType t) => t == DbType.Guid ? typeof(Guid) : t == DbType.Boolean ? typeof(bool)
            : t == DbType.DateTime || t == DbType.Date ? typeof(DateTime) : t == DbType.Decimal || t == DbType.Currency ? typeof(decimal)
            : t == DbType.Int32 || t == DbType.Int16 || t == DbType.Byte ? typeof(int) : t == DbType.Int64 ? typeof(long)
            : t == DbType.Double || t == DbType.Single ? typeof(double) : typeof(string);

        public bool HasErrors() => errors.Count > 0;

        /// <summary>Takes the posted form values named as the columns.</summary>
        public void LoadFromPost() => LoadFromPost(true);

        public void LoadFromPost(bool validatePost)
        {
            var form = System.Web.HttpContext.Current.Request.Form;
            foreach (var c in Table.Columns)
                if (form[c.ColumnName] != null) SetColumnValue(c.ColumnName, form[c.ColumnName]);
            if (validatePost) ValidateColumnSettings();
        }

        public string Inspect() => Inspect(true);

        public string Inspect(bool useHtml)
        {
            var sb = new StringBuilder(TableName + (useHtml ? "<br/>" : Environment.NewLine));
            foreach (var s in settings)
                sb.Append(s.ColumnName).Append(": ").Append(s.CurrentValue).Append(useHtml ? "<br/>" : Environment.NewLine);
            return sb.ToString();
        }

        public string ToXML()
        {
            var doc = new XmlDocument();
            XmlElement el = doc.CreateElement(typeof(T).Name);
            foreach (var s in settings.Where(s => s.CurrentValue != null))
                el.SetAttribute(s.ColumnName, Convert.ToString(s.CurrentValue, CultureInfo.InvariantCulture));
            return el.OuterXml;
        }

        public object NewFromXML(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            T item = new T();
            foreach (XmlAttribute a in doc.DocumentElement.Attributes)
                item.SetColumnValue(a.Name, ChangeType(a.Value, TypeOf(Table.GetColumn(a.Name)?.DataType ?? DbType.String)));
            return item;
        }
    }

    [Serializable]
    public abstract class ReadOnlyRecord<T> : RecordBase<T>, IReadOnlyRecord where T : ReadOnlyRecord<T>, new()
    {
        public static Query Query() => new SubSonic.Query(Table);

        public static T FetchByID(int? keyValue) => keyValue == null ? null : Fetch(keyValue.Value);
        public static T FetchByID(int keyValue) => Fetch(keyValue);
        public static T FetchByID(Guid keyValue) => Fetch(keyValue);

        static T Fetch(object key)
        {
            T item = new T();
            item.LoadByKey(key);
            return item.IsLoaded ? item : null;
        }

        public static IDataReader FetchByParameter(string columnName, object oValue) =>
            new SubSonic.Query(Table).WHERE(columnName, oValue).ExecuteReader();

        public void LoadByKey(object keyID) => LoadByParam(Table.PrimaryKey.ColumnName, keyID);

        public void LoadByParam(string columnName, object paramValue) => LoadAndCloseReader(FetchByParameter(columnName, paramValue));

        public QueryCommand GetSelectCommand() =>
            new SubSonic.Query(Table).WHERE(Table.PrimaryKey.ColumnName, GetPrimaryKeyValue()).BuildCommand();
    }

    [Serializable]
    public abstract class ActiveRecord<T> : ReadOnlyRecord<T>, IActiveRecord where T : ActiveRecord<T>, new()
    {
        public void Save() => Save(string.Empty);
        public void Save(int userID) => Save(userID.ToString());
        public void Save(Guid userID) => Save(userID.ToString());

        /// <summary>Inserts a new record (taking the key the database gives), updates the changed columns of an old one.</summary>
        public void Save(string userName)
        {
            // In this stub, userName is passed on to the command builders, which never read it.
            // SubSonic 2 writes the user name and the current time to the CreatedBy/CreatedOn or
            // ModifiedBy/ModifiedOn columns when the table has them.
            QueryCommand cmd = GetSaveCommand(userName);
            if (cmd.CommandSql == null) return;
            Table.Provider.ExecuteQuery(cmd, out long id);
            if (IsNew && Table.PrimaryKey.AutoIncrement) SetPrimaryKey(id);
            IsNew = false;
            IsLoaded = true;
            MarkClean();
        }

        public QueryCommand GetSaveCommand() => GetSaveCommand(string.Empty);
        public QueryCommand GetSaveCommand(string userName) => IsNew ? GetInsertCommand(userName) : GetUpdateCommand(userName);

        public QueryCommand GetInsertCommand(string userName)
        {
            DataProvider p = Table.Provider;
            var qc = new QueryCommand(null, p.Name);
            var cols = Table.Columns.Where(c => !c.AutoIncrement && GetColumnValue(c.ColumnName) != null).ToList();
            qc.CommandSql = "INSERT INTO " + p.Quote(TableName) + " (" + string.Join(", ", cols.Select(c => p.Quote(c.ColumnName)))
                + ") VALUES (" + string.Join(", ", cols.Select(c => qc.Add(GetColumnValue(c.ColumnName)))) + ")";
            return qc;
        }

        public QueryCommand GetUpdateCommand(string userName)
        {
            DataProvider p = Table.Provider;
            var qc = new QueryCommand(null, p.Name);
            var cols = Table.Columns.Where(c => !c.IsPrimaryKey && !c.AutoIncrement && !c.IsReadOnly && (GetColumnSettings().Get(c.ColumnName)?.IsDirty ?? false)).ToList();
            if (cols.Count == 0) return qc; // nothing changed: no statement
            qc.CommandSql = "UPDATE " + p.Quote(TableName) + " SET " + string.Join(", ", cols.Select(c => p.Quote(c.ColumnName) + " = " + qc.Add(GetColumnValue(c.ColumnName))))
                + " WHERE " + p.Quote(Table.PrimaryKey.ColumnName) + " = " + qc.Add(GetPrimaryKeyValue());
            return qc;
        }

        public static int Delete(object keyID) => Delete(Table.PrimaryKey.ColumnName, keyID);

        public static int Delete(string columnName, object oValue) =>
            Table.Provider.ExecuteQuery(new DeleteQuery(Table.TableName).WHERE(columnName, oValue).BuildCommand());

        /// <summary>
        /// Here Destroy only calls Delete, and Delete always removes the matching rows. In SubSonic
        /// 2, Delete marks a row as deleted instead when the table has a Deleted or IsDeleted
        /// column, and only Destroy removes the row from the table.
        /// </summary>
        public static int Destroy(object keyID) => Delete(keyID);
    }
}
