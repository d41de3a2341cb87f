// Stand-in for the Comet backup server that 004 CometBackupApi's CometService talks to: form
// posts to /api/v1/{admin|user}/{operation} signed with Username and a password or session key
// (see CometService for the protocol). It keeps the administrators it was started with and the
// user accounts, profiles, backup jobs and connected devices it was given (by the client's calls,
// by AddUser/AddJob/AddDevice or from a data file), and the branding, policies, storage template,
// vaults and TOTP secrets clients set, in memory and answers from those only.
// Instructions to a connected device are accepted, as no device runs here; browsing a device's
// drives, files or snapshots and operations it does not serve answer 404 with a message saying so.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIns;

namespace CometServer
{
    public class CometStandIn : LoopbackJsonServer
    {
        private const string ApiPrefix = "/api/v1/";

        private readonly Dictionary<string, string> _admins;
        private readonly Dictionary<string, Account> _users = new Dictionary<string, Account>(StringComparer.Ordinal);
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>(StringComparer.Ordinal);
        private readonly Dictionary<string, JObject> _liveConnections = new Dictionary<string, JObject>(StringComparer.Ordinal);
        private readonly Dictionary<string, TotpSecret> _totpSecrets = new Dictionary<string, TotpSecret>(StringComparer.Ordinal);
        private readonly Dictionary<string, JObject> _policies = new Dictionary<string, JObject>(StringComparer.Ordinal);
        private readonly Dictionary<string, JObject> _storageTemplate = new Dictionary<string, JObject>(StringComparer.Ordinal);
        private JObject _branding = new JObject();

        private static readonly HashSet<string> DeviceInstructions = new HashSet<string>
        {
            "dispatcher/uninstall-software", "dispatcher/update-software", "dispatcher/apply-profile", "dispatcher/test-connection",
            "dispatcher/run-backup", "dispatcher/run-backup-custom", "dispatcher/run-restore", "dispatcher/run-restore-custom",
            "dispatcher/apply-retention-rules", "dispatcher/reindex-storage-vault"
        };

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        /// <param name="admins">User name and password of each administrator.</param>
        public CometStandIn(int port, IDictionary<string, string> admins)
            : base(port)
        {
            _admins = new Dictionary<string, string>(admins, StringComparer.Ordinal);
        }

        /// <summary>
        /// Adds a user account with an empty profile.
        /// </summary>
        public void AddUser(string username, string password)
        {
            if (!Locked(() => CreateUser(username, password)))
                throw new ArgumentException("The user name is empty or taken: " + username, nameof(username));
        }

        /// <summary>
        /// Records a backup job of the user's (as a device of that user would report it) and
        /// returns its GUID; job holds the job's fields, "Log" may hold its log entries.
        /// </summary>
        public string AddJob(string username, JObject job)
        {
            return Locked(() =>
            {
                if (!_users.TryGetValue(username, out var account))
                    throw new ArgumentException("No user account " + username, nameof(username));
                var stored = (JObject)job.DeepClone();
                var id = (string)stored["GUID"] ?? Guid.NewGuid().ToString();
                stored["GUID"] = id;
                stored["Username"] = username;
                account.Jobs.Add(stored);
                return id;
            });
        }

        /// <summary>
        /// Registers a device in the user's profile and connects it, as the backup client on that
        /// device would; device holds its fields ("FriendlyName", ...). Returns the id of its live
        /// connection.
        /// </summary>
        public string AddDevice(string username, string deviceId, JObject device)
        {
            return Locked(() =>
            {
                if (!_users.TryGetValue(username, out var account))
                    throw new ArgumentException("No user account " + username, nameof(username));
                Section(account.Profile, "Devices")[deviceId] = device.DeepClone();
                var connectionId = Guid.NewGuid().ToString();
                _liveConnections[connectionId] = new JObject { ["Username"] = username, ["DeviceID"] = deviceId };
                return connectionId;
            });
        }

        private static JObject Section(JObject profile, string name)
        {
            if (!(profile[name] is JObject section))
                profile[name] = section = new JObject();
            return section;
        }

        private bool CreateUser(string username, string password)
        {
            if (string.IsNullOrWhiteSpace(username) || _users.ContainsKey(username) || _admins.ContainsKey(username))
                return false;
            _users[username] = new Account
            {
                Password = password ?? string.Empty,
                Profile = new JObject { ["Username"] = username, ["Destinations"] = new JObject(), ["Sources"] = new JObject(), ["BackupRules"] = new JObject() }
            };
            return true;
        }

        protected override void Handle(HttpListenerContext context, string body)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            if (request.HttpMethod != "POST" || !path.StartsWith(ApiPrefix, StringComparison.Ordinal))
            {
                Answer(context.Response, 404, "No such address.");
                return;
            }

            var rest = path.Substring(ApiPrefix.Length);
            var slash = rest.IndexOf('/');
            var scope = slash < 0 ? rest : rest.Substring(0, slash);
            var operation = slash < 0 ? string.Empty : rest.Substring(slash + 1);
            if (scope != "admin" && scope != "user")
            {
                Answer(context.Response, 404, "No such address.");
                return;
            }

            var form = HttpUtility.ParseQueryString(body);
            var username = form["Username"] ?? string.Empty;

            if (operation == "account/session-start")
            {
                StartSession(context.Response, scope, username, form);
                return;
            }

            if (!IsSignedIn(scope, username, form))
            {
                Answer(context.Response, 403, "Invalid username or password.");
                return;
            }

            if (operation == "branding/generate-client")
            {
                GenerateClient(context.Response);
                return;
            }

            var result = AnyScopeOperation(scope, username, operation, form)
                         ?? (scope == "admin" ? AdminOperation(operation, form) : UserOperation(operation, username, form));
            Write(context.Response, result.Status, result.Body);
        }

        private void StartSession(HttpListenerResponse response, string scope, string username, NameValueCollection form)
        {
            var known = scope == "admin"
                ? _admins.TryGetValue(username, out var adminPassword) && adminPassword == form["Password"]
                : _users.TryGetValue(username, out var account) && account.Password == form["Password"];
            if (form["AuthType"] != "Password" || !known)
            {
                Answer(response, 403, "Invalid username or password.");
                return;
            }
            if (_totpSecrets.TryGetValue(scope + "/" + username, out var totp) && totp.Confirmed && !totp.Accepts(form["TOTP"]))
            {
                Answer(response, 403, "A valid TOTP code is required.");
                return;
            }
            Write(response, 200, Message(200, "OK", ("SessionKey", NewSession(username, scope))));
        }

        private string NewSession(string username, string scope)
        {
            var key = Guid.NewGuid().ToString("N");
            _sessions[key] = new Session { Username = username, Scope = scope };
            return key;
        }

        private bool IsSignedIn(string scope, string username, NameValueCollection form)
        {
            switch (form["AuthType"])
            {
                case "SessionKey":
                    return form["SessionKey"] != null && _sessions.TryGetValue(form["SessionKey"], out var session)
                           && session.Scope == scope && session.Username == username;
                case "Password":
                    return scope == "admin"
                        ? _admins.TryGetValue(username, out var password) && password == form["Password"]
                        : _users.TryGetValue(username, out var account) && account.Password == form["Password"];
                default:
                    return false;
            }
        }

        /// <summary>
        /// The operations both scopes call; null for the others. A user sees and instructs its
        /// own devices only.
        /// </summary>
        private (int Status, JToken Body)? AnyScopeOperation(string scope, string username, string operation, NameValueCollection form)
        {
            var key = scope + "/" + username;
            if (operation == "dispatcher/list-active")
                return (200, new JObject(_liveConnections.Where(c => scope == "admin" || (string)c.Value["Username"] == username)
                    .Select(c => new JProperty(c.Key, c.Value.DeepClone()))));
            if (DeviceInstructions.Contains(operation))
            {
                var targetId = form["TargetID"];
                if (targetId == null || !_liveConnections.TryGetValue(targetId, out var connection) || scope == "user" && (string)connection["Username"] != username)
                    return (400, Message(400, $"The device {targetId} is not connected."));
                if (operation == "dispatcher/uninstall-software")
                    _liveConnections.Remove(targetId);
                return (200, Message(200, "OK"));
            }
            if (operation == "account/totp/regenerate" || operation == "account/totp/validate")
            {
                var profileHash = scope == "user" ? Hash(_users[username].Profile) : null;
                if (form["ProfileHash"] != null && form["ProfileHash"] != profileHash)
                    return (409, Message(409, "The profile was changed since it was read; read it again."));
                if (operation == "account/totp/regenerate")
                {
                    var secret = new TotpSecret();
                    _totpSecrets[key] = secret;
                    return (200, Message(200, "OK", ("URL", $"otpauth://totp/{Uri.EscapeDataString(username)}?issuer=Comet&secret={secret.Text}"), ("ProfileHash", profileHash)));
                }
                if (!_totpSecrets.TryGetValue(key, out var totp))
                    return (400, Message(400, "No TOTP secret was generated for this account."));
                if (!totp.Accepts(form["TOTP"]))
                    return (400, Message(400, "The TOTP code is not valid."));
                totp.Confirmed = true;
                return (200, Message(200, "OK"));
            }
            return null;
        }

        private (int Status, JToken Body) AdminOperation(string operation, NameValueCollection form)
        {
            var targetUser = form["TargetUser"];
            switch (operation)
            {
                case "branding/set":
                    _branding = ParseObject(form["Branding"]) ?? new JObject();
                    return (200, Message(200, "OK"));
                case "branding/get":
                    return (200, new JObject { ["Branding"] = _branding.DeepClone() });
                case "branding/upload-resource":
                    return (200, Message(200, "OK", ("ResourceHash", Hash(Convert.FromBase64String(form["Data"] ?? string.Empty)))));
                case "policies/list":
                    return (200, new JObject(_policies.Select(p => new JProperty(p.Key, p.Value["Description"]))));
                case "policies/list-full":
                    return (200, new JObject(_policies.Select(p => new JProperty(p.Key, p.Value.DeepClone()))));
                case "policies/set":
                    var policy = ParseObject(form["Policy"]);
                    if (string.IsNullOrEmpty(form["PolicyID"]) || policy == null)
                        return (400, Message(400, "PolicyID and a Policy object are required."));
                    _policies[form["PolicyID"]] = policy;
                    return (200, Message(200, "OK"));
                case "constellation/status":
                    return (200, Message(200, "OK", ("TargetNames", new JArray(_storageTemplate.Values.Select(option => option["Description"])))));
                case "constellation/last-report":
                    return (200, new JObject(_users.Select(user => new JProperty(user.Key, new JObject
                    {
                        ["Devices"] = Section(user.Value.Profile, "Devices").Count,
                        ["Destinations"] = Section(user.Value.Profile, "Destinations").Count,
                        ["Jobs"] = user.Value.Jobs.Count
                    }))));
                case "storage-template/set":
                    JArray options;
                    try
                    {
                        options = JArray.Parse(form["StorageOptions"] ?? "[]");
                    }
                    catch (JsonException)
                    {
                        return (400, Message(400, "StorageOptions is not a JSON list."));
                    }
                    _storageTemplate.Clear();
                    foreach (var option in options.OfType<JObject>())
                        _storageTemplate[Guid.NewGuid().ToString()] = option;
                    return (200, Message(200, "OK"));
                case "storage-template/get":
                    return (200, new JArray(_storageTemplate.Values.Select(option => option.DeepClone())));
                case "request-storage-vault-providers":
                    return (200, StorageProviders());
                case "account/session-revoke":
                    return Revoke(form);
                case "list-users":
                    return (200, new JArray(_users.Keys.OrderBy(name => name, StringComparer.Ordinal)));
                case "list-users-full":
                    return (200, new JObject(_users.OrderBy(user => user.Key, StringComparer.Ordinal).Select(user => new JProperty(user.Key, user.Value.Profile.DeepClone()))));
                case "add-user":
                    return CreateUser(targetUser, form["TargetPassword"])
                        ? (200, Message(200, "OK"))
                        : (400, Message(400, $"The user {targetUser} cannot be added: the name is empty or taken."));
                case "get-jobs-all":
                    return (200, new JArray(_users.Values.SelectMany(account => account.Jobs).Select(JobWithoutLog)));
                case "get-job-log":
                case "get-job-properties":
                    return Job(operation, _users.Values.SelectMany(account => account.Jobs), form["JobID"]);
            }

            if (operation != "delete-user" && operation != "reset-user-password" && operation != "account/session-start-as-user"
                && operation != "get-user-profile-and-hash" && operation != "set-user-profile" && operation != "revoke-device"
                && operation != "create-install-token" && operation != "request-storage-vault")
                return NotServed(operation);

            if (targetUser == null || !_users.TryGetValue(targetUser, out var account))
                return (400, Message(400, $"The user {targetUser} does not exist."));

            switch (operation)
            {
                case "delete-user":
                    _users.Remove(targetUser);
                    foreach (var key in _sessions.Where(s => s.Value.Scope == "user" && s.Value.Username == targetUser).Select(s => s.Key).ToList())
                        _sessions.Remove(key);
                    return (200, Message(200, "OK"));
                case "revoke-device":
                    var targetDevice = form["TargetDevice"];
                    if (targetDevice == null || !Section(account.Profile, "Devices").Remove(targetDevice))
                        return (400, Message(400, $"The user {targetUser} has no device {targetDevice}."));
                    foreach (var key in _liveConnections.Where(c => (string)c.Value["Username"] == targetUser && (string)c.Value["DeviceID"] == targetDevice).Select(c => c.Key).ToList())
                        _liveConnections.Remove(key);
                    return (200, Message(200, "OK"));
                case "create-install-token":
                    if (account.Password != form["TargetPassword"])
                        return (403, Message(403, "Invalid username or password."));
                    var token = new JObject { ["Token"] = Guid.NewGuid().ToString("N"), ["ExpireTime"] = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds() };
                    return (200, Message(200, "OK", ("InstallToken", token)));
                case "request-storage-vault":
                    return AddVault(account, form["StorageProvider"]);
                case "reset-user-password":
                    account.Password = form["NewPassword"] ?? string.Empty;
                    return (200, Message(200, "OK"));
                case "account/session-start-as-user":
                    return (200, Message(200, "OK", ("SessionKey", NewSession(targetUser, "user"))));
                case "get-user-profile-and-hash":
                    return (200, Message(200, "OK", ("Profile", account.Profile.DeepClone()), ("ProfileHash", Hash(account.Profile))));
                default: // set-user-profile
                    return SetProfile(account, targetUser, form["ProfileData"]);
            }
        }

        private (int Status, JToken Body) UserOperation(string operation, string username, NameValueCollection form)
        {
            var account = _users[username];
            switch (operation)
            {
                case "account/session-revoke":
                    return Revoke(form);
                case "get-jobs":
                    return (200, new JArray(account.Jobs.Select(JobWithoutLog)));
                case "get-job-log":
                case "get-job-properties":
                    return Job(operation, account.Jobs, form["JobID"]);
                case "get-user-profile-and-hash":
                    return (200, Message(200, "OK", ("Profile", account.Profile.DeepClone()), ("ProfileHash", Hash(account.Profile))));
                case "request-storage-vault-providers":
                    return (200, StorageProviders());
                case "get-storage-vault":
                    return AddVault(account, form["StorageProvider"]);
                case "set-user-profile-hash":
                    if (form["ProfileHash"] != Hash(account.Profile))
                        return (409, Message(409, "The profile was changed since it was read; read it again."));
                    return SetProfile(account, username, form["ProfileData"]);
                default:
                    return NotServed(operation);
            }
        }

        private (int Status, JToken Body) Revoke(NameValueCollection form)
        {
            if (form["SessionKey"] != null)
                _sessions.Remove(form["SessionKey"]);
            return (200, Message(200, "OK"));
        }

        private JObject StorageProviders()
        {
            return new JObject(_storageTemplate.Select(option => new JProperty(option.Key, option.Value["Description"])));
        }

        /// <summary>
        /// Sets up a storage vault of the template's provider in the account's profile.
        /// </summary>
        private (int Status, JToken Body) AddVault(Account account, string providerId)
        {
            if (providerId == null || !_storageTemplate.TryGetValue(providerId, out var option))
                return (400, Message(400, $"The storage provider {providerId} does not exist."));
            var destinationId = Guid.NewGuid().ToString();
            var destination = (JObject)option.DeepClone();
            destination["StorageProvider"] = providerId;
            Section(account.Profile, "Destinations")[destinationId] = destination;
            return (200, Message(200, "OK", ("DestinationID", destinationId)));
        }

        /// <summary>
        /// The client download: a zip with the branding it is built with, as no client is built here.
        /// </summary>
        private void GenerateClient(HttpListenerResponse response)
        {
            byte[] zip;
            using (var buffer = new MemoryStream())
            {
                using (var archive = new ZipArchive(buffer, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(archive.CreateEntry("branding.json").Open()))
                    writer.Write(_branding.ToString());
                zip = buffer.ToArray();
            }
            response.StatusCode = 200;
            response.ContentType = "application/zip";
            response.AddHeader("Content-Disposition", "attachment; filename=\"BackupClient.zip\"");
            response.ContentLength64 = zip.Length;
            response.OutputStream.Write(zip, 0, zip.Length);
            response.Close();
        }

        private static JObject ParseObject(string json)
        {
            try
            {
                return JObject.Parse(json ?? string.Empty);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static (int Status, JToken Body) SetProfile(Account account, string username, string profileData)
        {
            JObject profile;
            try
            {
                profile = JObject.Parse(profileData ?? string.Empty);
            }
            catch (JsonException)
            {
                return (400, Message(400, "ProfileData is not a JSON object."));
            }
            profile["Username"] = username;
            account.Profile = profile;
            return (200, Message(200, "OK"));
        }

        private static (int Status, JToken Body) Job(string operation, IEnumerable<JObject> jobs, string jobId)
        {
            var job = jobs.FirstOrDefault(j => (string)j["GUID"] == jobId);
            if (job == null)
                return (400, Message(400, $"The job {jobId} does not exist."));
            return operation == "get-job-log"
                ? (200, job["Log"]?.DeepClone() ?? new JArray())
                : (200, JobWithoutLog(job));
        }

        private static JObject JobWithoutLog(JObject job)
        {
            var copy = (JObject)job.DeepClone();
            copy.Remove("Log");
            return copy;
        }

        private static (int Status, JToken Body) NotServed(string operation)
        {
            return (404, Message(404, $"The operation {operation} is not served by this stand-in."));
        }

        private static string Hash(JObject profile) => Hash(Encoding.UTF8.GetBytes(profile.ToString(Formatting.None)));

        private static string Hash(byte[] data)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", string.Empty);
        }

        private static JObject Message(int status, string message, params (string Name, JToken Value)[] extra)
        {
            var json = new JObject { ["Status"] = status, ["Message"] = message };
            foreach (var (name, value) in extra)
                json[name] = value;
            return json;
        }

        private static void Answer(HttpListenerResponse response, int status, string message)
        {
            Write(response, status, Message(status, message));
        }

        private class Account
        {
            public string Password;
            public JObject Profile;
            public readonly List<JObject> Jobs = new List<JObject>();
        }

        /// <summary>
        /// A TOTP secret (RFC 6238: HMAC-SHA1, 30-second steps, 6 digits); once a code was validated,
        /// signing in asks for one.
        /// </summary>
        private class TotpSecret
        {
            private const string Base32 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            private readonly byte[] _key = new byte[20];

            public TotpSecret()
            {
                using (var random = RandomNumberGenerator.Create())
                    random.GetBytes(_key);
                var text = new StringBuilder();
                for (var bit = 0; bit < _key.Length * 8; bit += 5)
                    text.Append(Base32[((_key[bit / 8] << 8 | (bit / 8 + 1 < _key.Length ? _key[bit / 8 + 1] : 0)) >> (11 - bit % 8)) & 31]);
                Text = text.ToString();
            }

            public string Text { get; }

            public bool Confirmed { get; set; }

            /// <summary>
            /// The code of this, the last or the next time step.
            /// </summary>
            public bool Accepts(string code)
            {
                var step = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;
                return Enumerable.Range(-1, 3).Any(offset => Code(step + offset) == code);
            }

            private string Code(long step)
            {
                var counter = BitConverter.GetBytes(step);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(counter);
                using (var hmac = new HMACSHA1(_key))
                {
                    var hash = hmac.ComputeHash(counter);
                    var offset = hash[hash.Length - 1] & 0x0F;
                    var value = (hash[offset] & 0x7F) << 24 | hash[offset + 1] << 16 | hash[offset + 2] << 8 | hash[offset + 3];
                    return (value % 1000000).ToString("D6");
                }
            }
        }

        private class Session
        {
            public string Username;
            public string Scope;
        }
    }
}
