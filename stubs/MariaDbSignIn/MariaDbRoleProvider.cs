// Sign-in stand-in: replaces SQL Server's RoleProvider with one over aspnet_Roles/aspnet_UsersInRoles in MariaDB.
// Only the members the site calls do work; the others throw NotSupportedException.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web.Security;

namespace MariaDbSignIn
{
    public class MariaDbRoleProvider : RoleProvider
    {
        Db db;

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name ?? "MariaDbRoleProvider", config);
            db = new Db(config);
        }

        /// <summary>
        /// Reading the name gives the ApplicationName of the Db built in Initialize; setting it
        /// throws NotSupportedException in this stub, unlike SqlRoleProvider, whose ApplicationName
        /// can be set.
        /// </summary>
        public override string ApplicationName { get => db.ApplicationName; set => throw new NotSupportedException(); }

        public override string[] GetRolesForUser(string username)
        {
            DataTable dt = db.Table("SELECT r.RoleName FROM aspnet_Roles r JOIN aspnet_UsersInRoles ur ON ur.RoleId = r.RoleId JOIN aspnet_Users u ON u.UserId = ur.UserId " +
                "WHERE u.ApplicationId = @app AND u.LoweredUserName = @n ORDER BY r.RoleName", "@app", db.ApplicationId, "@n", (username ?? "").ToLowerInvariant());
            return dt.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName) =>
            GetRolesForUser(username).Any(r => string.Equals(r, roleName, StringComparison.OrdinalIgnoreCase));

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            foreach (string role in roleNames)
            {
                object roleId = db.Scalar("SELECT RoleId FROM aspnet_Roles WHERE ApplicationId = @app AND LoweredRoleName = @r", "@app", db.ApplicationId, "@r", role.ToLowerInvariant());
                if (roleId == null) throw new System.Configuration.Provider.ProviderException("The role '" + role + "' was not found.");
                foreach (string user in usernames)
                {
                    object userId = db.Scalar("SELECT UserId FROM aspnet_Users WHERE ApplicationId = @app AND LoweredUserName = @n", "@app", db.ApplicationId, "@n", user.ToLowerInvariant());
                    if (userId == null) throw new System.Configuration.Provider.ProviderException("The user '" + user + "' was not found.");
                    db.Execute("INSERT INTO aspnet_UsersInRoles (UserId, RoleId) VALUES (@u, @r)", "@u", userId, "@r", roleId);
                }
            }
        }

        public override bool RoleExists(string roleName) => throw new NotSupportedException();

        public override void CreateRole(string roleName) => throw new NotSupportedException();
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) => throw new NotSupportedException();
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) => throw new NotSupportedException();
        public override string[] GetUsersInRole(string roleName) => throw new NotSupportedException();
        public override string[] GetAllRoles() => throw new NotSupportedException();
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) => throw new NotSupportedException();
    }
}
