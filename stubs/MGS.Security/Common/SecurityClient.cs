// Stand-in for MGS.Security.Common (MGS sign-in service): a local sign-in dialog; no server, no password check.
using System;
using System.Configuration;
using System.Windows.Forms;
using MGS.Security.Common.Share;

namespace MGS.Security.Common
{
    public class SecurityClient
    {
        /// <summary>The system chosen at sign-in; set it beforehand to preselect one.</summary>
        public string selectedSystemName { get; set; }

        /// <summary>Signs in to one of the systems named in App.config's connectionStrings section.</summary>
        public bool Login()
        {
            return Login(AppConnectionStrings());
        }

        public bool Login(ConnectionStringSettingsCollection systems)
        {
            using (LoginForm form = new LoginForm(systems, selectedSystemName))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;

                selectedSystemName = form.SystemName;
                ConnectionStringSettings system = systems[form.SystemName];
                SecurityContext.SignIn(form.UserName, system != null ? system.ConnectionString : ConfigurationManager.AppSettings["ConnectionString"]);
                return true;
            }
        }

        private static ConnectionStringSettingsCollection AppConnectionStrings()
        {
            ConnectionStringSettingsCollection machine = ConfigurationManager.OpenMachineConfiguration().ConnectionStrings.ConnectionStrings;
            ConnectionStringSettingsCollection own = new ConnectionStringSettingsCollection();
            foreach (ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings)
            {
                if (machine[settings.Name] == null)
                    own.Add(new ConnectionStringSettings(settings.Name, settings.ConnectionString, settings.ProviderName));
            }
            return own;
        }
    }

    public class SessionExpiredException : Exception
    {
        public SessionExpiredException()
            : base("No user is signed in; the session has expired.")
        {
        }
    }
}
