// Sign-in stand-in: replaces SQL Server's MembershipProvider with one over aspnet_Users/aspnet_Membership in MariaDB.
// Passwords are stored Clear and can be retrieved, as the site expects (AppUser calls GetPassword()).
// Only the members the site and its login controls call do work; the others throw NotSupportedException.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.Security;

namespace MariaDbSignIn
{
    public class MariaDbMembershipProvider : MembershipProvider
    {
        Db db;
        int minRequiredPasswordLength;
        bool requiresUniqueEmail;

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name ?? "MariaDbMembershipProvider", config);
            db = new Db(config);
            minRequiredPasswordLength = Convert.ToInt32(config["minRequiredPasswordLength"] ?? "1");
            requiresUniqueEmail = Convert.ToBoolean(config["requiresUniqueEmail"] ?? "false");
        }

        /// <summary>
        /// Setting ApplicationName throws here, while SqlMembershipProvider lets it be changed at
        /// run time.
        /// </summary>
        public override string ApplicationName { get => db.ApplicationName; set => throw new NotSupportedException(); }
        public override bool EnablePasswordRetrieval => true;
        public override bool EnablePasswordReset => false;
        public override bool RequiresQuestionAndAnswer => false;
        public override bool RequiresUniqueEmail => requiresUniqueEmail;
        public override MembershipPasswordFormat PasswordFormat => MembershipPasswordFormat.Clear;
        public override int MinRequiredPasswordLength => minRequiredPasswordLength;
        public override int MinRequiredNonAlphanumericCharacters => 0;
        public override int MaxInvalidPasswordAttempts => int.MaxValue;
        public override int PasswordAttemptWindow => 10;
        public override string PasswordStrengthRegularExpression => "";

        const string UserSelect = "SELECT u.UserId, u.UserName, m.Email, m.PasswordQuestion, m.Comment, m.IsApproved, m.IsLockedOut, m.CreateDate, m.LastLoginDate, u.LastActivityDate, m.LastPasswordChangedDate, m.LastLockoutDate, m.Password " +
            "FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE u.ApplicationId = @app AND ";

        DataRow Find(string where, string param, object value)
        {
            DataTable dt = db.Table(UserSelect + where, "@app", db.ApplicationId, param, value);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        DataRow FindByName(string username) => Find("u.LoweredUserName = @n", "@n", (username ?? "").ToLowerInvariant());

        MembershipUser ToUser(DataRow r)
        {
            if (r == null) return null;
            Func<string, DateTime> date = c => r[c] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r[c]);
            return new MembershipUser(Name, (string)r["UserName"], (Guid)r["UserId"], r["Email"] as string, r["PasswordQuestion"] as string,
                r["Comment"] as string, Convert.ToBoolean(r["IsApproved"]), Convert.ToBoolean(r["IsLockedOut"]), date("CreateDate"),
                date("LastLoginDate"), date("LastActivityDate"), date("LastPasswordChangedDate"), date("LastLockoutDate"));
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (string.IsNullOrWhiteSpace(username) || username.Contains(",")) { status = MembershipCreateStatus.InvalidUserName; return null; }
            if (password == null || password.Length < minRequiredPasswordLength) { status = MembershipCreateStatus.InvalidPassword; return null; }
            if (FindByName(username) != null) { status = MembershipCreateStatus.DuplicateUserName; return null; }
            if (requiresUniqueEmail && GetUserNameByEmail(email) != null) { status = MembershipCreateStatus.DuplicateEmail; return null; }
            // A providerUserKey that is not a Guid gets a new Guid here, while
            // SqlMembershipProvider returns InvalidProviderUserKey.
            Guid id = providerUserKey is Guid g ? g : Guid.NewGuid();
            DateTime now = DateTime.Now;
            db.Execute("INSERT INTO aspnet_Users (ApplicationId, UserId, UserName, LoweredUserName, IsAnonymous, LastActivityDate) VALUES (@app, @id, @n, @ln, 0, @now)",
                "@app", db.ApplicationId, "@id", id, "@n", username, "@ln", username.ToLowerInvariant(), "@now", now);
            db.Execute("INSERT INTO aspnet_Membership (ApplicationId, UserId, Password, PasswordFormat, PasswordSalt, Email, LoweredEmail, PasswordQuestion, PasswordAnswer, IsApproved, IsLockedOut, CreateDate, LastLoginDate, LastPasswordChangedDate, LastLockoutDate, FailedPasswordAttemptCount, FailedPasswordAttemptWindowStart, FailedPasswordAnswerAttemptCount, FailedPasswordAnswerAttemptWindowStart) " +
                "VALUES (@app, @id, @p, 0, '', @e, @le, @q, @a, @ok, 0, @now, @now, @now, @now, 0, @now, 0, @now)",
                "@app", db.ApplicationId, "@id", id, "@p", password, "@e", email, "@le", email?.ToLowerInvariant(), "@q", passwordQuestion, "@a", passwordAnswer, "@ok", isApproved, "@now", now);
            status = MembershipCreateStatus.Success;
            return GetUser(id, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            DataRow r = FindByName(username);
            // A wrong password is never counted and never locks the user out here, unlike
            // SqlMembershipProvider, and a good one does not update aspnet_Users.LastActivityDate.
            if (r == null || (string)r["Password"] != password || !Convert.ToBoolean(r["IsApproved"]) || Convert.ToBoolean(r["IsLockedOut"]))
                return false;
            db.Execute("UPDATE aspnet_Membership SET LastLoginDate = @now WHERE UserId = @id", "@now", DateTime.Now, "@id", r["UserId"]);
            return true;
        }

        /// <summary>
        /// userIsOnline is ignored by both GetUser overloads here, while SqlMembershipProvider
        /// updates LastActivityDate when it is true.
        /// </summary>
        public override MembershipUser GetUser(string username, bool userIsOnline) => ToUser(FindByName(username));

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) => ToUser(Find("u.UserId = @id", "@id", providerUserKey));

        public override string GetUserNameByEmail(string email) =>
            Find("m.LoweredEmail = @e", "@e", (email ?? "").ToLowerInvariant())?["UserName"] as string;

        public override string GetPassword(string username, string answer)
        {
            DataRow r = FindByName(username);
            if (r == null) throw new MembershipPasswordException("The user was not found.");
            return (string)r["Password"];
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            DataRow r = FindByName(username);
            // A new password shorter than the minimum gives false here, while
            // SqlMembershipProvider throws ArgumentException.
            if (r == null || (string)r["Password"] != oldPassword || newPassword == null || newPassword.Length < minRequiredPasswordLength)
                return false;
            db.Execute("UPDATE aspnet_Membership SET Password = @p, LastPasswordChangedDate = @now WHERE UserId = @id", "@p", newPassword, "@now", DateTime.Now, "@id", r["UserId"]);
            return true;
        }

        public override void UpdateUser(MembershipUser user)
        {
            db.Execute("UPDATE aspnet_Membership SET Email = @e, LoweredEmail = @le, Comment = @c, IsApproved = @ok WHERE UserId = @id",
                "@e", user.Email, "@le", user.Email?.ToLowerInvariant(), "@c", user.Comment, "@ok", user.IsApproved, "@id", user.ProviderUserKey);
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            DataRow r = FindByName(username);
            if (r == null) return false;
            // deleteAllRelatedData is ignored: the role links, membership row and user row always
            // go, while SqlMembershipProvider keeps the aspnet_Users row when it is false.
            db.Execute("DELETE FROM aspnet_UsersInRoles WHERE UserId = @id", "@id", r["UserId"]);
            db.Execute("DELETE FROM aspnet_Membership WHERE UserId = @id", "@id", r["UserId"]);
            db.Execute("DELETE FROM aspnet_Users WHERE UserId = @id", "@id", r["UserId"]);
            return true;
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) => throw new NotSupportedException();
        public override string ResetPassword(string username, string answer) => throw new NotSupportedException();
        public override bool UnlockUser(string userName) => throw new NotSupportedException();
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override int GetNumberOfUsersOnline() => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
    }
}
