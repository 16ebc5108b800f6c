// Sign-in stand-in (replaces SQL Server's membership/role providers): shared data access over the aspnet_* tables.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace MariaDbSignIn
{
    internal class Db
    {
        readonly string connectionString;
        readonly string applicationName;
        Guid applicationId;

        public Db(NameValueCollection config)
        {
            // A missing connectionStringName falls back to "DBCalletor" here, while
            // SqlMembershipProvider throws a ProviderException.
            connectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"] ?? "DBCalletor"].ConnectionString;
            // Without applicationName this uses "/", while the SQL Server providers default to the
            // application's virtual path.
            applicationName = config["applicationName"] ?? "/";
        }

        public string ApplicationName => applicationName;

        /// <summary>The application row's id, created on first use as the SQL Server providers do.</summary>
        public Guid ApplicationId
        {
            get
            {
                if (applicationId != Guid.Empty) return applicationId;
                object id = Scalar("SELECT ApplicationId FROM aspnet_Applications WHERE LoweredApplicationName = @n", "@n", applicationName.ToLowerInvariant());
                if (id == null)
                {
                    id = Guid.NewGuid();
                    Execute("INSERT INTO aspnet_Applications (ApplicationName, LoweredApplicationName, ApplicationId) VALUES (@a, @n, @id)",
                        "@a", applicationName, "@n", applicationName.ToLowerInvariant(), "@id", id);
                }
                return applicationId = (Guid)id;
            }
        }

        MySqlCommand Command(MySqlConnection cn, string sql, object[] args)
        {
            var cmd = new MySqlCommand(sql, cn);
            for (int i = 0; i < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public int Execute(string sql, params object[] args)
        {
            using (var cn = new MySqlConnection(connectionString))
            {
                cn.Open();
                return Command(cn, sql, args).ExecuteNonQuery();
            }
        }

        public object Scalar(string sql, params object[] args)
        {
            using (var cn = new MySqlConnection(connectionString))
            {
                cn.Open();
                object o = Command(cn, sql, args).ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        public DataTable Table(string sql, params object[] args)
        {
            using (var cn = new MySqlConnection(connectionString))
            {
                cn.Open();
                var dt = new DataTable();
                using (var r = Command(cn, sql, args).ExecuteReader()) dt.Load(r);
                return dt;
            }
        }
    }
}
