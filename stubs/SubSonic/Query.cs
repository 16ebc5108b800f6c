// Replaces SubSonic 2's commands and query builders: QueryCommand(Collection), StoredProcedure, Query/DeleteQuery
// with Where/Comparison, SqlQuery/Select/Update/Delete/Insert with Constraint/Setting/Aggregate, InlineQuery and
// the repository (ISubSonicRepository, SubSonicRepository). SQL is built with parameters and run by the provider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SubSonic
{
    public class QueryParameter
    {
        public string ParameterName { get; set; }
        public object ParameterValue { get; set; }
        public DbType DataType { get; set; }
        public ParameterDirection Mode { get; set; } = ParameterDirection.Input;
    }

    public class QueryCommand
    {
        public QueryCommand(string sql, string providerName) { CommandSql = sql; ProviderName = providerName; }
        public string CommandSql { get; set; }
        public string ProviderName { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public List<QueryParameter> Parameters { get; } = new List<QueryParameter>();

        public void AddParameter(string parameterName, object parameterValue, DbType dataType) =>
            Parameters.Add(new QueryParameter { ParameterName = parameterName, ParameterValue = parameterValue, DataType = dataType });

        /// <summary>
        /// Scale and precision are dropped in this stub, unlike SubSonic 2, which keeps them on the
        /// parameter; the call adds the same parameter as the three-argument form.
        /// </summary>
        public void AddParameter(string parameterName, object parameterValue, DbType dataType, int? scale, int? precision) =>
            AddParameter(parameterName, parameterValue, dataType);

        public void AddOutputParameter(string parameterName, DbType dbType) =>
            Parameters.Add(new QueryParameter { ParameterName = parameterName, DataType = dbType, Mode = ParameterDirection.Output });

        /// <summary>
        /// Scale and precision are dropped here too, so the output parameter carries only its name
        /// and DbType.
        /// </summary>
        public void AddOutputParameter(string parameterName, DbType dbType, int? scale, int? precision) =>
            AddOutputParameter(parameterName, dbType);

        /// <summary>Adds a value as the next parameter and returns its name.</summary>
        internal string Add(object value)
        {
            string name = "@p" + Parameters.Count;
            Parameters.Add(new QueryParameter { ParameterName = name, ParameterValue = value is Enum ? Convert.ToInt32(value) : value, DataType = DbType.Object });
            return name;
        }

        internal DataProvider Provider => DataService.GetInstance(ProviderName);
    }

    public class QueryCommandCollection : List<QueryCommand> { }

    public class StoredProcedure
    {
        public StoredProcedure(string spName, DataProvider provider, string schemaName)
        {
            Command = new QueryCommand(spName, provider.Name) { CommandType = CommandType.StoredProcedure };
        }
        public QueryCommand Command { get; set; }
        public int Execute() => Command.Provider.ExecuteQuery(Command);
        public object ExecuteScalar() => Command.Provider.ExecuteScalar(Command);
        public DataSet GetDataSet() => Command.Provider.GetDataSet(Command);
    }

    /// <summary>
    /// This stub holds only three of SubSonic 2's comparisons, whose others include GreaterThan,
    /// LessThan and Like. Condition.Append writes Is as '=' unless the value is null or DBNull,
    /// which gives IS NULL.
    /// </summary>
    public enum Comparison { Equals, NotEquals, Is }

    [Serializable]
    public class Where
    {
        public string ColumnName { get; set; }
        public Comparison Comparison { get; set; }
        public object ParameterValue { get; set; }
    }

    /// <summary>One condition of a WHERE clause.</summary>
    class Condition
    {
        public string Conjunction, Column, Op;
        public object Value, Value2;

        public static void Append(StringBuilder sb, List<Condition> conds, QueryCommand qc, DataProvider p)
        {
            for (int i = 0; i < conds.Count; i++)
            {
                Condition c = conds[i];
                sb.Append(i == 0 ? " WHERE " : " " + c.Conjunction + " ").Append(p.Quote(c.Column));
                if (c.Op == "BETWEEN") sb.Append(" BETWEEN ").Append(qc.Add(c.Value)).Append(" AND ").Append(qc.Add(c.Value2));
                else if (c.Op == "IN") sb.Append(" IN (").Append(string.Join(", ", ((IEnumerable)c.Value).Cast<object>().Select(qc.Add))).Append(")");
                else if (c.Value == null || c.Value is DBNull) sb.Append(c.Op == "<>" ? " IS NOT NULL" : " IS NULL");
                else sb.Append(" ").Append(c.Op == "IS" ? "=" : c.Op).Append(" ").Append(qc.Add(c.Value));
            }
        }

        public static string OpOf(Comparison comp) => comp == Comparison.NotEquals ? "<>" : comp == Comparison.Is ? "IS" : "=";
    }

    /// <summary>A query on one table: SELECT (or, for DeleteQuery, DELETE) with WHERE/AND/OR, ORDER BY and DISTINCT.</summary>
    public class Query
    {
        readonly string tableName;
        readonly DataProvider provider;
        readonly TableSchema.Table table;
        readonly List<Condition> conditions = new List<Condition>();
        readonly List<string> orderBy = new List<string>();
        string selectList;
        bool distinct;

        public Query(TableSchema.Table tbl) : this(tbl.TableName, tbl.Provider) { table = tbl; }

        internal Query(string tableName, DataProvider provider)
        {
            this.tableName = tableName;
            this.provider = provider ?? DataService.Provider;
        }

        Query Add(string conj, string columnName, string op, object value, object value2 = null)
        {
            conditions.Add(new Condition { Conjunction = conj, Column = columnName, Op = op, Value = value, Value2 = value2 });
            return this;
        }

        public Query WHERE(string columnName, object paramValue) => Add("AND", columnName, "=", paramValue);
        public Query AND(string columnName, object paramValue) => Add("AND", columnName, "=", paramValue);
        public Query AND(string columnName, Comparison comp, object paramValue) => Add("AND", columnName, Condition.OpOf(comp), paramValue);
        public Query OR(string columnName, object paramValue) => Add("OR", columnName, "=", paramValue);
        public Query BETWEEN_VALUES(string columnName, object value1, object value2) => Add("AND", columnName, "BETWEEN", AsColumn(columnName, value1), AsColumn(columnName, value2));
        // A text value for a DateTime column is read as a date, as SQL Server's client does with a DateTime parameter.
        object AsColumn(string columnName, object v) => v is string s && table?.GetColumn(columnName)?.DataType == DbType.DateTime ? Convert.ToDateTime(s) : v;
        internal Query WHERE(Where w) => Add("AND", w.ColumnName, Condition.OpOf(w.Comparison), w.ParameterValue);

        public Query DISTINCT() { distinct = true; return this; }
        public Query SetSelectList(string list) { selectList = list; return this; }
        public Query ORDER_BY(string orderExpression) { orderBy.Add(orderExpression); return this; }

        protected virtual bool IsDelete => false;

        QueryCommand Build(string what)
        {
            var qc = new QueryCommand(null, provider.Name);
            var sb = new StringBuilder();
            if (IsDelete) sb.Append("DELETE FROM ").Append(provider.Quote(tableName));
            else sb.Append("SELECT ").Append(distinct && what == null ? "DISTINCT " : "").Append(what ?? selectList ?? "*")
                    .Append(" FROM ").Append(provider.Quote(tableName));
            Condition.Append(sb, conditions, qc, provider);
            if (orderBy.Count > 0 && what == null) sb.Append(" ORDER BY ").Append(string.Join(", ", orderBy));
            qc.CommandSql = sb.ToString();
            return qc;
        }

        internal QueryCommand BuildCommand() => Build(null);

        public IDataReader ExecuteReader() => provider.GetReader(Build(null));
        public DataSet ExecuteDataSet() => provider.GetDataSet(Build(null));
        public object ExecuteScalar() => provider.ExecuteScalar(Build(null));
        public void Execute() => provider.ExecuteQuery(Build(null));

        public int GetCount(string columnName) =>
            Convert.ToInt32(provider.ExecuteScalar(Build("COUNT(" + (distinct ? "DISTINCT " : "") + provider.Quote(columnName) + ")")));
    }

    public class DeleteQuery : Query
    {
        public DeleteQuery(string tableName) : base(tableName, null) { }
        protected override bool IsDelete => true;
    }

    /// <summary>The chained builder: new Select(..).From(..).Where(col).IsEqualTo(v).And(..).Or(..).OrderAsc(..).</summary>
    public abstract class SqlQuery
    {
        internal string TableName;
        internal DataProvider Provider = DataService.Provider;
        internal readonly List<Condition> Conditions = new List<Condition>();
        readonly List<string> orderBy = new List<string>();

        public SqlQuery From(string tableName) { TableName = tableName; return this; }
        public SqlQuery From(TableSchema.Table tableSchema) { TableName = tableSchema.TableName; Provider = tableSchema.Provider; return this; }

        public Constraint Where(string columnName) => new Constraint(this, "AND", columnName);
        public Constraint Where(TableSchema.TableColumn column) => Where(column.ColumnName);
        public Constraint And(string columnName) => new Constraint(this, "AND", columnName);
        public Constraint And(TableSchema.TableColumn column) => And(column.ColumnName);
        public Constraint Or(string columnName) => new Constraint(this, "OR", columnName);

        public SqlQuery OrderAsc(params string[] columns)
        {
            orderBy.AddRange(columns.Select(c => Provider.Quote(c) + " ASC"));
            return this;
        }

        /// <summary>The statement up to the WHERE clause.</summary>
        internal abstract string Head(QueryCommand qc);

        internal QueryCommand BuildCommand()
        {
            var qc = new QueryCommand(null, Provider.Name);
            var sb = new StringBuilder(Head(qc));
            Condition.Append(sb, Conditions, qc, Provider);
            if (orderBy.Count > 0) sb.Append(" ORDER BY ").Append(string.Join(", ", orderBy));
            qc.CommandSql = sb.ToString();
            return qc;
        }

        public virtual IDataReader ExecuteReader() => Provider.GetReader(BuildCommand());
        public virtual DataSet ExecuteDataSet() => Provider.GetDataSet(BuildCommand());
        public virtual int Execute() => Provider.ExecuteQuery(BuildCommand());
    }

    public class Constraint
    {
        readonly SqlQuery query;
        readonly string conjunction, column;
        internal Constraint(SqlQuery query, string conjunction, string column) { this.query = query; this.conjunction = conjunction; this.column = column; }

        SqlQuery Add(string op, object value)
        {
            query.Conditions.Add(new Condition { Conjunction = conjunction, Column = column, Op = op, Value = value });
            return query;
        }

        /// <summary>
        /// Only IsEqualTo and In exist in this stub, unlike SubSonic 2's Constraint, which also
        /// offers comparisons such as IsGreaterThan, IsLessThan and Like.
        /// </summary>
        public SqlQuery IsEqualTo(object val) => Add("=", val);
        public SqlQuery In(IEnumerable vals) => Add("IN", vals);
    }

    public class Aggregate
    {
        readonly string expression;
        public Aggregate(string expression) { this.expression = expression; }
        public override string ToString() => expression;
    }

    public class Select : SqlQuery
    {
        readonly string[] columns;
        string top;

        public Select() : this(new string[0]) { }
        public Select(params string[] columns) { this.columns = columns; }
        public Select(params Aggregate[] aggregates) : this(aggregates.Select(a => a.ToString()).ToArray()) { }

        public Select Top(string top) { this.top = top; return this; }

        internal override string Head(QueryCommand qc) =>
            "SELECT " + (top != null ? "TOP " + top + " " : "") + (columns.Length == 0 ? "*" : string.Join(", ", columns)) + " FROM " + Provider.Quote(TableName);
    }

    public class Setting
    {
        readonly Update update;
        readonly string column;
        internal Setting(Update update, string column) { this.update = update; this.column = column; }
        public Update EqualTo(object value) { update.Sets.Add(new KeyValuePair<string, object>(column, value)); return update; }
    }

    public class Update : SqlQuery
    {
        internal readonly List<KeyValuePair<string, object>> Sets = new List<KeyValuePair<string, object>>();
        public Update(TableSchema.Table tbl) { From(tbl); }
        public Setting Set(string columnName) => new Setting(this, columnName);

        internal override string Head(QueryCommand qc) =>
            "UPDATE " + Provider.Quote(TableName) + " SET " + string.Join(", ", Sets.Select(s => Provider.Quote(s.Key) + " = " + qc.Add(s.Value)));

        public override int Execute() => base.Execute();
    }

    public class Delete : SqlQuery
    {
        internal override string Head(QueryCommand qc) => "DELETE FROM " + Provider.Quote(TableName);
    }

    /// <summary>
    /// Insert has no members in this stub, so it builds and runs nothing, unlike SubSonic 2's
    /// Insert, which builds an INSERT statement from its Into and Values calls.
    /// </summary>
    public class Insert { }

    public class InlineQuery
    {
        /// <summary>
        /// The provider argument is ignored, and InlineQuery has no members here, unlike SubSonic
        /// 2, whose InlineQuery runs the SQL text it is given.
        /// </summary>
        internal InlineQuery(DataProvider provider) { }
    }

    public interface ISubSonicRepository
    {
        Select Select();
        Select Select(params string[] columns);
        Select Select(params Aggregate[] aggregates);
        Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new();
        Update Update<T>() where T : RecordBase<T>, new();
        Insert Insert();
        Delete Delete();
        InlineQuery Query();
    }

    public class SubSonicRepository : ISubSonicRepository
    {
        readonly DataProvider provider;
        public SubSonicRepository(DataProvider provider) { this.provider = provider; }

        public Select Select() => new Select { Provider = provider };
        public Select Select(params string[] columns) => new Select(columns) { Provider = provider };
        public Select Select(params Aggregate[] aggregates) => new Select(aggregates) { Provider = provider };
        public Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new() => (Select)Select().From(RecordBase<T>.Table);
        public Update Update<T>() where T : RecordBase<T>, new() => new Update(RecordBase<T>.Table);
        public Insert Insert() => new Insert();
        public Delete Delete() => new Delete { Provider = provider };
        public InlineQuery Query() => new InlineQuery(provider);
    }
}
