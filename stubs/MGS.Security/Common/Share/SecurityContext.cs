// Stand-in for MGS.Security.Common.Share (MGS sign-in service): the signed-in user; every permission section is authorized.
namespace MGS.Security.Common.Share
{
    public static class SecurityContext
    {
        private static SecurityUser currentUser;
        private static string currentConnection;

        /// <summary>The signed-in user; throws SessionExpiredException when nobody is signed in.</summary>
        public static SecurityUser CurrentUser
        {
            get
            {
                if (currentUser == null)
                    throw new SessionExpiredException();
                return currentUser;
            }
        }

        /// <summary>The connection string of the system chosen at sign-in.</summary>
        public static string CurrentConnection
        {
            get
            {
                if (currentUser == null)
                    throw new SessionExpiredException();
                return currentConnection ?? "";
            }
        }

        internal static string SignedInUserName
        {
            get { return currentUser == null ? null : currentUser.UserName; }
        }

        internal static void SignIn(string userName, string connection)
        {
            currentUser = new SecurityUser(userName);
            currentConnection = connection;
        }
    }

    public class SecurityUser
    {
        internal SecurityUser(string userName)
        {
            UserName = userName;
            Permissions = new PermissionCollection();
        }

        public string UserName { get; private set; }
        public PermissionCollection Permissions { get; private set; }
    }

    public class PermissionCollection
    {
        public Permission this[string section]
        {
            get { return new Permission(section, true); }
        }

        public Permission this[string section, bool load]
        {
            get { return this[section]; }
        }

        public bool Contains(string section)
        {
            return true;
        }
    }

    public class Permission
    {
        internal Permission(string section, bool authorized)
        {
            Section = section;
            Authorized = authorized;
        }

        public string Section { get; private set; }
        public bool Authorized { get; private set; }
    }
}
