// Replaces SubSonic 2's schema classes (TableSchema, TableType), its provider model (DataProvider,
// DataProviderCollection, DataService, the SubSonicService config section), SharedDbConnectionScope and the
// SubSonic.Utilities namespace; the provider "Calletor" runs on MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SubSonic.Utilities { static class NamespaceHolder { } }

namespace SubSonic
{
    public enum TableType { Table, View }

    public class TableSchema
    {
        public abstract class AbstractTableSchema
        {
            public string TableName { get; set; }
            public string SchemaName { get; set; }
            public DataProvider Provider { get; set; }
        }

        [Serializable]
        public class Table : AbstractTableSchema
        {
            public TableColumnCollection Columns { get; set; }
            public TableType TableType { get; }

            public Table(string tableName, TableType tableType, DataProvider dataProvider)
            {
                TableName = tableName; TableType = tableType; Provider = dataProvider;
                Columns = new TableColumnCollection();
            }

            internal TableColumn GetColumn(string name) =>
                Columns.FirstOrDefault(c => string.Equals(c.ColumnName, name, StringComparison.OrdinalIgnoreCase));

            internal TableColumn PrimaryKey => Columns.FirstOrDefault(c => c.IsPrimaryKey) ?? Columns.FirstOrDefault();
        }

        [Serializable]
        public class TableColumn
        {
            public TableColumn(Table tableSchema) { Table = tableSchema; }
            public Table Table { get; }
            public string ColumnName { get; set; }
            public DbType DataType { get; set; }
            public int MaxLength { get; set; }
            public bool AutoIncrement { get; set; }
            public bool IsNullable { get; set; }
            public bool IsPrimaryKey { get; set; }
            public bool IsForeignKey { get; set; }
            public bool IsReadOnly { get; set; }
            public string DefaultSetting { get; set; }
            public string ForeignKeyTableName { get; set; }
            public override string ToString() => ColumnName;
        }

        [Serializable]
        public class TableColumnCollection : List<TableColumn> { }

        /// <summary>The value a record holds for one column.</summary>
        [Serializable]
        public class TableColumnSetting
        {
            public string ColumnName { get; set; }
            public object CurrentValue { get; set; }
            public bool IsDirty { get; set; }
        }

        [Serializable]
        public class TableColumnSettingCollection : List<TableColumnSetting>
        {
            internal TableColumnSetting Get(string name) =>
                this.FirstOrDefault(s => string.Equals(s.ColumnName, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The web.config section: &lt;SubSonicService defaultProvider="..."&gt;&lt;providers&gt;&lt;add name type connectionStringName/&gt;.</summary>
    public class SubSonicSection : ConfigurationSection
    {
        [ConfigurationProperty("defaultProvider")]
        public string DefaultProvider => (string)base["defaultProvider"];

        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)base["providers"];
    }

    public class DataProviderCollection : ProviderCollection
    {
        public new DataProvider this[string name] => (DataProvider)base[name];
    }

    /// <summary>A named database: the schemas the records register, a connection, and the SQL it runs.</summary>
    public abstract class DataProvider : ProviderBase
    {
        readonly Dictionary<string, TableSchema.Table> schemas = new Dictionary<string, TableSchema.Table>(StringComparer.OrdinalIgnoreCase);
        public string ConnectionString { get; protected set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            string csName = config["connectionStringName"];
            config.Remove("connectionStringName");
            base.Initialize(name, config);
            ConnectionString = ConfigurationManager.ConnectionStrings[csName].ConnectionString;
        }

        public void AddSchema(string tableName, TableSchema.Table schema)
        {
            lock (schemas) schemas[tableName] = schema;
        }

        internal TableSchema.Table FindSchema(string tableName)
        {
            lock (schemas) return schemas.TryGetValue(tableName, out var t) ? t : null;
        }

        protected internal abstract IDbConnection NewConnection(string connectionString);
        protected abstract IDbDataAdapter NewAdapter(IDbCommand cmd);
        protected abstract long LastInsertedId(IDbCommand cmd);

        /// <summary>Turns the given SQL into the provider's dialect just before it runs.</summary>
        public virtual string TranslateSql(string sql) => sql;

        /// <summary>Quotes a table or column name.</summary>
        public abstract string Quote(string name);

        IDbCommand Prepare(QueryCommand qc, out bool ownConnection)
        {
            IDbConnection cn = SharedDbConnectionScope.Current?.GetConnection(this);
            ownConnection = cn == null;
            if (ownConnection) { cn = NewConnection(ConnectionString); cn.Open(); }
            IDbCommand cmd = cn.CreateCommand();
            cmd.CommandType = qc.CommandType;
            cmd.CommandText = qc.CommandType == CommandType.Text ? TranslateSql(qc.CommandSql) : qc.CommandSql;
            foreach (var p in qc.Parameters)
            {
                IDbDataParameter dp = cmd.CreateParameter();
                dp.ParameterName = p.ParameterName;
                dp.Value = p.ParameterValue ?? DBNull.Value;
                if (p.ParameterValue == null || p.DataType == DbType.Guid) dp.DbType = p.DataType;
                dp.Direction = p.Mode;
                cmd.Parameters.Add(dp);
            }
            return cmd;
        }

        static void Done(IDbCommand cmd, QueryCommand qc, bool own)
        {
            foreach (IDbDataParameter dp in cmd.Parameters)
                if (dp.Direction != ParameterDirection.Input)
                    qc.Parameters.First(p => p.ParameterName == dp.ParameterName).ParameterValue = dp.Value;
            if (own) cmd.Connection.Dispose();
            cmd.Dispose();
        }

        public IDataReader GetReader(QueryCommand qc)
        {
            IDbCommand cmd = Prepare(qc, out bool own);
            try { return cmd.ExecuteReader(own ? CommandBehavior.CloseConnection : CommandBehavior.Default); }
            catch { if (own) cmd.Connection.Dispose(); throw; }
        }

        public DataSet GetDataSet(QueryCommand qc)
        {
            IDbCommand cmd = Prepare(qc, out bool own);
            try
            {
                var ds = new DataSet();
                NewAdapter(cmd).Fill(ds);
                return ds;
            }
            finally { Done(cmd, qc, own); }
        }

        public object ExecuteScalar(QueryCommand qc)
        {
            IDbCommand cmd = Prepare(qc, out bool own);
            try { return cmd.ExecuteScalar(); }
            finally { Done(cmd, qc, own); }
        }

        public int ExecuteQuery(QueryCommand qc) => ExecuteQuery(qc, out _);

        internal int ExecuteQuery(QueryCommand qc, out long lastId)
        {
            IDbCommand cmd = Prepare(qc, out bool own);
            try
            {
                int n = cmd.ExecuteNonQuery();
                lastId = LastInsertedId(cmd);
                return n;
            }
            finally { Done(cmd, qc, own); }
        }
    }

    /// <summary>The provider for MariaDB (MySqlConnector). It turns the T-SQL forms the project's own SQL strings use
    /// into MariaDB: CONVERT(VARCHAR, x, 101), IsNull(, '+' joining a string literal, SELECT TOP n and [dbo]. prefixes.
    /// [Bracketed] names work natively under sql_mode=MSSQL; names the query builders write are back-quoted.</summary>
    public class MariaDbDataProvider : DataProvider
    {
        protected internal override IDbConnection NewConnection(string connectionString) => new MySqlConnection(connectionString);
        protected override IDbDataAdapter NewAdapter(IDbCommand cmd) => new MySqlDataAdapter((MySqlCommand)cmd);
        protected override long LastInsertedId(IDbCommand cmd) => ((MySqlCommand)cmd).LastInsertedId;
        public override string Quote(string name) => "`" + name.Replace("`", "``") + "`";

        static readonly Regex Convert101 = new Regex(@"CONVERT\s*\(\s*N?VARCHAR\s*(\(\s*\d+\s*\))?\s*,\s*([^,()]+?)\s*,\s*101\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex IsNull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex Dbo = new Regex(@"\[dbo\]\.|\bdbo\.", RegexOptions.IgnoreCase);
        static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);

        public override string TranslateSql(string sql)
        {
            sql = Convert101.Replace(sql, "DATE_FORMAT($2, '%m/%d/%Y')");
            sql = IsNull.Replace(sql, "IFNULL(");
            sql = Dbo.Replace(sql, "");
            Match top = Top.Match(sql);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[3].Value;
            return JoinStrings(sql);
        }

        /// <summary>'+' next to a string literal joins strings in T-SQL: it becomes '||' (a join under sql_mode=MSSQL's PIPES_AS_CONCAT).</summary>
        static string JoinStrings(string sql)
        {
            var sb = new StringBuilder(sql.Length);
            bool inStr = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') inStr = !inStr;
                if (c == '+' && !inStr)
                {
                    string before = sql.Substring(0, i).TrimEnd(), after = sql.Substring(i + 1).TrimStart();
                    if (before.EndsWith("'") || after.StartsWith("'")) { sb.Append("||"); continue; }
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public static class DataService
    {
        static DataProviderCollection providers;
        static DataProvider defaultProvider;
        static readonly object sync = new object();

        public static DataProviderCollection Providers
        {
            get
            {
                lock (sync)
                {
                    if (providers == null)
                    {
                        var section = (SubSonicSection)ConfigurationManager.GetSection("SubSonicService");
                        var list = new DataProviderCollection();
                        foreach (ProviderSettings ps in section.Providers)
                        {
                            var p = (DataProvider)Activator.CreateInstance(Type.GetType(ps.Type, true));
                            p.Initialize(ps.Name, new NameValueCollection(ps.Parameters));
                            list.Add(p);
                        }
                        defaultProvider = list[section.DefaultProvider] ?? list.Cast<DataProvider>().First();
                        providers = list;
                    }
                    return providers;
                }
            }
        }

        public static DataProvider Provider { get { var _ = Providers; return defaultProvider; } }

        public static DataProvider GetInstance(string providerName) =>
            string.IsNullOrEmpty(providerName) ? Provider : Providers[providerName];

        /// <summary>The schema registered under a table name. Records register theirs when first built: a table
        /// not yet seen has each loaded record class with a static Schema build its schema once.</summary>
        public static TableSchema.Table GetSchema(string tableName, string providerName)
        {
            DataProvider p = GetInstance(providerName);
            TableSchema.Table t = p.FindSchema(tableName);
            if (t != null) return t;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                foreach (Type ty in types)
                {
                    if (ty.IsGenericTypeDefinition || !IsRecord(ty)) continue;
                    ty.GetProperty("Schema", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)?.GetValue(null, null);
                    if ((t = p.FindSchema(tableName)) != null) return t;
                }
            }
            return null;
        }

        static bool IsRecord(Type ty)
        {
            for (Type b = ty.BaseType; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(RecordBase<>)) return true;
            return false;
        }

        static DataProvider Of(QueryCommand cmd) => GetInstance(cmd.ProviderName);

        public static IDataReader GetReader(QueryCommand cmd) => Of(cmd).GetReader(cmd);
        public static int ExecuteQuery(QueryCommand cmd) => Of(cmd).ExecuteQuery(cmd);

        /// <summary>Runs the commands in one transaction (joins the ambient one when there is).</summary>
        public static void ExecuteTransaction(QueryCommandCollection commands)
        {
            using (var ts = new System.Transactions.TransactionScope())
            using (var scope = SharedDbConnectionScope.Current == null ? new SharedDbConnectionScope() : null)
            {
                foreach (QueryCommand cmd in commands) ExecuteQuery(cmd);
                ts.Complete();
            }
        }
    }

    /// <summary>Within a using block, every command runs on one connection (opened when first needed, so it joins
    /// a TransactionScope begun around or inside the block).</summary>
    public class SharedDbConnectionScope : IDisposable
    {
        [ThreadStatic] static SharedDbConnectionScope current;
        readonly SharedDbConnectionScope outer;
        readonly string connectionString;
        IDbConnection connection;

        internal static SharedDbConnectionScope Current => current;

        public SharedDbConnectionScope() : this(null) { }

        public SharedDbConnectionScope(string connectionString)
        {
            this.connectionString = connectionString;
            outer = current;
            current = this;
        }

        internal IDbConnection GetConnection(DataProvider p)
        {
            if (connection == null)
            {
                connection = p.NewConnection(connectionString ?? p.ConnectionString);
                connection.Open();
            }
            return connection;
        }

        public void Dispose()
        {
            if (current == this) current = outer;
            connection?.Dispose();
            connection = null;
        }
    }
}
