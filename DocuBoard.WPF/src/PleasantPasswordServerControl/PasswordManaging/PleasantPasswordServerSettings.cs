/*
 * Holds the connection settings for a password server, keeping the password only as a SecureString
 * and checking that the required values are present.
 */
using PassMan.Client;
using System;
using System.Security;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging
{
    public class PleasantPasswordServerSettings
    {
        public int Port;
        public string Server;
        public string RootGroupName;
        public string Username;
        public string CustomerIdentification;

        /// <summary>
        /// Password is assigned through its property, so the plain string is copied into
        /// SecurePassword rather than kept in a field.
        /// </summary>
        public PleasantPasswordServerSettings(string server, int port, string rootGroupName, string username,
            string password, Guid rootfolderguid, string customerIdentification)
        {
            this.Server = server;
            this.Port = port;
            this.RootGroupName = rootGroupName;
            this.Username = username;
            this.Password = password;
            RootFolderGuid = rootfolderguid;
            this.CustomerIdentification = customerIdentification;
        }

        public string Password
        {
            // Each read decodes the secure string into a new plain string via PassManClient; null
            // comes back only when SecurePassword itself has been set to null.
            get
            {
                if (SecurePassword != null)
                    return PassManClient.DecodeSecureString(SecurePassword);
                return null;
            }

            set
            {
                var temp = new SecureString();
                // A null value still produces an empty SecureString, so after setting null,
                // SecurePassword is non-null.
                if (value != null)
                    foreach (var character in value)
                        temp.AppendChar(character);

                SecurePassword = temp;
            }
        }

        public SecureString SecurePassword { get; set; }
        public Guid RootFolderGuid { get; set; }

        /// <summary>
        /// returns null when everything is fine
        /// </summary>
        public string IsValid()
        {
            // Checks run in the order server, username, password, port, and the first failure's
            // message is returned; only a port of zero is rejected.
            if (string.IsNullOrWhiteSpace(Server))
                return Localize.PleasantPasswordServerSettings_TheSetServerisInvalid;
            if (string.IsNullOrWhiteSpace(Username))
                return Localize.PleasantPasswordServerSettings_TheSetUsernameisInvalid;
            if (string.IsNullOrWhiteSpace(Password))
                return Localize.PleasantPasswordServerSettings_ThePasswordIsInvalid;
            if (Port == 0)
                return Localize.PleasantPasswordServerSettings_ThePortIsInvalid;
            return null;
        }
    }
}
