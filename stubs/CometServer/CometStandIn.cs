// Stand-in for the Comet backup server that 004 CometBackupApi's CometService talks to: form
// posts to /api/v1/{admin|user}/{operation} signed with Username and a password or session key
// (see CometService for the protocol). It keeps the administrators it was started with and the
// user accounts, profiles and backup jobs it was given (by the client's calls, by AddUser/AddJob
// or from a data file) in memory and answers from those only. Operations it does not serve answer
// 404 with a message saying so.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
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

            var result = scope == "admin" ? AdminOperation(operation, form) : UserOperation(operation, username, form);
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

        private (int Status, JToken Body) AdminOperation(string operation, NameValueCollection form)
        {
            var targetUser = form["TargetUser"];
            switch (operation)
            {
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
                && operation != "get-user-profile-and-hash" && operation != "set-user-profile")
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

        private static string Hash(JObject profile)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(profile.ToString(Formatting.None)))).Replace("-", string.Empty);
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

        private class Session
        {
            public string Username;
            public string Scope;
        }
    }
}
