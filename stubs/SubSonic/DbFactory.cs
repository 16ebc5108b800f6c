// Replaces MySqlConnector's DbProviderFactory under the name the site's SqlDataSource controls use ("MySqlConnector",
// web.config system.data): the same MariaDB connections, with each command's SQL put through the provider's TranslateSql.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SubSonic
{
    public sealed class MariaDbFactory : DbProviderFactory
    {
        public static readonly MariaDbFactory Instance = new MariaDbFactory();
        public override DbConnection CreateConnection() => new MySqlConnection();
        public override DbCommand CreateCommand() => new Command();
        public override DbParameter CreateParameter() => new MySqlParameter();
        /// <summary>
        /// The adapter is a plain DbDataAdapter subclass rather than MySqlDataAdapter. Command
        /// builders and connection string builders are not overridden, so the base
        /// DbProviderFactory gives null for them, where MySqlConnector's factory gives its own.
        /// </summary>
        public override DbDataAdapter CreateDataAdapter() => new Adapter();

        class Adapter : DbDataAdapter { }

        /// <summary>A MySqlCommand (sealed, so wrapped) whose text is translated as it is set.</summary>
        class Command : DbCommand
        {
            readonly MySqlCommand c = new MySqlCommand();
            public override string CommandText { get => c.CommandText; set => c.CommandText = DataService.Provider.TranslateSql(value); }
            public override int CommandTimeout { get => c.CommandTimeout; set => c.CommandTimeout = value; }
            public override CommandType CommandType { get => c.CommandType; set => c.CommandType = value; }
            public override UpdateRowSource UpdatedRowSource { get => c.UpdatedRowSource; set => c.UpdatedRowSource = value; }
            public override bool DesignTimeVisible { get; set; }
            protected override DbConnection DbConnection { get => c.Connection; set => c.Connection = (MySqlConnection)value; }
            protected override DbParameterCollection DbParameterCollection => c.Parameters;
            protected override DbTransaction DbTransaction { get => c.Transaction; set => c.Transaction = (MySqlTransaction)value; }
            public override void Cancel() => c.Cancel();
            public override void Prepare() => c.Prepare();
            protected override DbParameter CreateDbParameter() => c.CreateParameter();
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => c.ExecuteReader(behavior);
            public override int ExecuteNonQuery() => c.ExecuteNonQuery();
            public override object ExecuteScalar() => c.ExecuteScalar();
            protected override void Dispose(bool disposing) { if (disposing) c.Dispose(); base.Dispose(disposing); }
        }
    }
}
