/*
 * Models a SQL check as a query, a timeout and a connection string that can be typed directly or
 * built from separate fields. While UseConnectionString is false, each field setter calls
 * SetConnectionString to rebuild the string from server, port, database and either Windows
 * authentication or a user name and password. Turning direct entry on empties those fields and
 * leaves the typed string alone. Turning it off parses the string back into the fields. The string
 * passes through StringCipher.Encrypt when the entity is built and through StringCipher.Decrypt
 * when it is read.
 */
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using System.Linq;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other
{
    public class MonSqlCheckInput : MonCheckInputBase
    {
        private string _connectionString;
        private string _database;
        private string _password;
        private string _query;
        private string _server;
        private int _specialPort;
        private int _timeoutSeconds;
        private bool _useConnectionString;
        private string _userName;
        private bool _useSpecialPort;
        private bool _useWindowsAuthentication;

        /// <summary>
        /// Sets a 10-second timeout and port 1433; UseSpecialPort stays false, so the port does not
        /// show up in the built string until that flag is turned on.
        /// </summary>
        public MonSqlCheckInput()
        {
            TimeoutSeconds = 10;
            SpecialPort = 1433;
        }

        public MonSqlCheckInput(RMM.Checks.Shared.Entities.SqlCheck.SqlCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public string ConnectionString
        {
            get => _connectionString;
            set => Set(ref _connectionString, value);
        }

        /// <summary>
        /// Each field cleared when this flag is on calls SetConnectionString, which returns at once
        /// because the flag is already stored as true, so the typed string survives. Turning it off
        /// parses the current string back into the fields.
        /// </summary>
        public bool UseConnectionString
        {
            get => _useConnectionString;
            set
            {
                if (!Set(ref _useConnectionString, value))
                {
                    return;
                }

                if (value)
                {
                    Server = "";
                    UseSpecialPort = false;
                    Database = "";
                    UseWindowsAuthentication = false;
                    UserName = "";
                    Password = "";
                }
                else
                {
                    DisassembleConnectionString();
                }
            }
        }

        public string Server
        {
            get => _server;
            set
            {
                if (Set(ref _server, value))
                {
                    SetConnectionString();
                }
            }
        }

        /// <summary>
        /// Clamped to 1–65535 before it is stored, so 0 is stored as 1 and 70000 as 65535; the
        /// string is rebuilt only when the stored value changes.
        /// </summary>
        public int SpecialPort
        {
            get => _specialPort;
            set
            {
                if (value < 1)
                {
                    value = 1;
                }

                if (value > 65535)
                {
                    value = 65535;
                }

                if (Set(ref _specialPort, value))
                {
                    SetConnectionString();
                }
            }
        }

        public bool UseSpecialPort
        {
            get => _useSpecialPort;
            set
            {
                if (!Set(ref _useSpecialPort, value))
                {
                    return;
                }

                // Turning the flag off resets the port to 1433; that setter rebuilds the string
                // only if the port was something else. Turning it on rebuilds directly so the port
                // is added.
                if (!value)
                {
                    SpecialPort = 1433;
                }
                else
                {
                    SetConnectionString();
                }
            }
        }

        public string Database
        {
            get => _database;
            set
            {
                if (Set(ref _database, value))
                {
                    SetConnectionString();
                }
            }
        }

        public bool UseWindowsAuthentication
        {
            get => _useWindowsAuthentication;
            set
            {
                if (!Set(ref _useWindowsAuthentication, value))
                {
                    return;
                }

                // The string is rebuilt after the credentials are cleared, also when they were
                // already empty, so it comes out with Integrated Security.
                if (value)
                {
                    UserName = "";
                    Password = "";
                }

                SetConnectionString();
            }
        }

        public string UserName
        {
            get => _userName;
            set
            {
                if (Set(ref _userName, value))
                {
                    SetConnectionString();
                }
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                if (Set(ref _password, value))
                {
                    SetConnectionString();
                }
            }
        }

        public string Query
        {
            get => _query;
            set => Set(ref _query, value);
        }

        /// <summary>
        /// Clamped to 1–600 seconds, so 0 is stored as 1 and 900 as 600.
        /// </summary>
        public int TimeoutSeconds
        {
            get => _timeoutSeconds;
            set
            {
                if (value < 1)
                {
                    value = 1;
                }

                if (value > 600)
                {
                    value = 600;
                }

                Set(ref _timeoutSeconds, value);
            }
        }

        /// <summary>
        /// Example: server "srv", no special port, database "db" and Windows authentication give
        /// "Data Source=srv;Initial Catalog=db;Integrated Security=True". With port 1500 and
        /// credentials "u"/"p", it gives "Data Source=srv,1500;Initial Catalog=db;User
        /// ID=u;Password=p;".
        /// </summary>
        private void SetConnectionString()
        {
            if (UseConnectionString)
            {
                return;
            }

            var connectionString = "Data Source=" + Server;

            if (UseSpecialPort)
            {
                connectionString += $",{SpecialPort};";
            }
            else
            {
                connectionString += ";";
            }

            connectionString += "Initial Catalog=" + Database + ";";

            if (UseWindowsAuthentication)
            {
                connectionString += "Integrated Security=True";
            }
            else
            {
                connectionString += "User ID=" + UserName + ";";
                connectionString += "Password=" + Password + ";";
            }

            ConnectionString = connectionString;
        }

        /// <summary>
        /// Only the connection string is passed through StringCipher; the query and the timeout are
        /// copied as they are.
        /// </summary>
        public override object ToRmmEntity() => new RMM.Checks.Shared.Entities.SqlCheck.SqlCheckInput
        {
            ConnectionString = StringCipher.Encrypt(ConnectionString),
            Query = Query,
            TimeoutSeconds = TimeoutSeconds
        };

        /// <summary>
        /// The decrypted string is stored first. Switching to true empties the separate fields
        /// without overwriting that string. Switching back to false is then always a change, so Set
        /// returns true and the string is parsed back into the fields.
        /// </summary>
        public override void FromRmmEntity(object checkInput)
        {
            var input = (RMM.Checks.Shared.Entities.SqlCheck.SqlCheckInput)checkInput;
            Query = input.Query;
            TimeoutSeconds = input.TimeoutSeconds;
            ConnectionString = StringCipher.Decrypt(input.ConnectionString);
            UseConnectionString = true;
            UseConnectionString = false;
        }

        /// <summary>
        /// Keys are found with case-sensitive prefix matching, so only spellings like those
        /// SetConnectionString writes are recognised; any missing key leaves its field unchanged.
        /// Each field assignment rebuilds ConnectionString, but the parts were split off
        /// beforehand, so later lookups still read the original text.
        /// </summary>
        private void DisassembleConnectionString()
        {
            var splitted = ConnectionString.Split(';').Select(x => x.Trim()).ToList();
            UseConnectionString = false;
            var serverPart = splitted.FirstOrDefault(x => x.StartsWith("Data Source="));

            if (serverPart != null)
            {
                var configPart = serverPart.Substring("Data Source=".Length);

                // Example: "Data Source=srv,1500" gives server "srv", port 1500 and UseSpecialPort
                // true. If the text after the comma is not a number, only the server is taken.
                if (configPart.Contains(','))
                {
                    var portSplitter = configPart.Split(',');
                    Server = portSplitter[0];
                    if (portSplitter.Length > 1 && int.TryParse(portSplitter[1], out var specialPort))
                    {
                        SpecialPort = specialPort;
                        UseSpecialPort = true;
                    }
                }
                else
                {
                    Server = configPart;
                }
            }

            var databasePart = splitted.FirstOrDefault(x => x.StartsWith("Initial Catalog="));

            if (databasePart != null)
            {
                Database = databasePart.Substring("Initial Catalog=".Length);
            }

            // User name and password are read only when no Integrated Security part exists; a
            // value that bool.TryParse rejects leaves the authentication flag unchanged.
            var useWindowsAuthenticationPart = splitted.FirstOrDefault(x => x.StartsWith("Integrated Security="));

            if (useWindowsAuthenticationPart != null)
            {
                var asBoolPart = useWindowsAuthenticationPart.Substring("Integrated Security=".Length);

                if (bool.TryParse(asBoolPart, out var asBool))
                {
                    UseWindowsAuthentication = asBool;
                }
            }
            else
            {
                var userNamePart = splitted.FirstOrDefault(x => x.StartsWith("User ID="));

                if (userNamePart != null)
                {
                    // Skips the 8 characters of "User ID=", and the password line below skips the
                    // 9 characters of "Password=".
                    UserName = userNamePart.Substring(8, userNamePart.Length - 8);
                }

                var passwordPart = splitted.FirstOrDefault(x => x.StartsWith("Password="));

                if (passwordPart != null)
                {
                    Password = passwordPart.Substring(9, passwordPart.Length - 9);
                }
            }
        }
    }
}
