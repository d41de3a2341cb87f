// Stand-in for the password server that 020 PassMan.Client talks to (token endpoint
// /OAuth2/Token and the REST service under /api/v6/rest/). It keeps the accounts it was started
// with and the credential groups and credentials its clients add, in memory, and answers from
// those only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIns;

namespace PassManServer
{
    public class PassManStandIn : LoopbackJsonServer
    {
        private const string RestPrefix = "/api/v6/rest/";
        private const int TokenLifetimeSeconds = 3600;

        private readonly Dictionary<string, string> _accounts;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly Dictionary<Guid, JObject> _groups = new Dictionary<Guid, JObject>();
        private readonly Dictionary<Guid, JObject> _credentials = new Dictionary<Guid, JObject>();

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        /// <param name="accounts">User name and password of each account that may sign in.</param>
        public PassManStandIn(int port, IDictionary<string, string> accounts)
            : base(port)
        {
            _accounts = new Dictionary<string, string>(accounts, StringComparer.OrdinalIgnoreCase);
            RootGroupId = Guid.NewGuid();
            _groups[RootGroupId] = new JObject
            {
                ["Id"] = RootGroupId,
                ["Name"] = "Root",
                ["ParentId"] = Guid.Empty,
                ["Created"] = DateTimeOffset.Now,
                ["Modified"] = DateTimeOffset.Now
            };
        }

        public Guid RootGroupId { get; }

        protected override void Handle(HttpListenerContext context, string body)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            if (path.Equals("/OAuth2/Token", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                IssueToken(context.Response, body);
                return;
            }

            if (!path.StartsWith(RestPrefix, StringComparison.OrdinalIgnoreCase))
            {
                Write(context.Response, 404, new JObject { ["Message"] = "No such resource." });
                return;
            }

            var token = (request.Headers["Authorization"] ?? "").Trim();
            if (token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                token = token.Substring(7).Trim();
            if (!_tokens.ContainsKey(token))
            {
                Write(context.Response, 401, new JObject { ["error"] = "invalid_token", ["error_description"] = "Authorization has been denied for this request." });
                return;
            }

            var segments = path.Substring(RestPrefix.Length).Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var method = request.HttpMethod;
            var resource = segments.Length > 0 ? segments[0].ToLowerInvariant() : "";

            if (resource == "about" && method == "GET")
            {
                Write(context.Response, 200, new JObject
                {
                    ["ServerVersion"] = typeof(PassManStandIn).Assembly.GetName().Version.ToString(),
                    ["NetVersion"] = Environment.Version.ToString(),
                    ["OsVersion"] = Environment.OSVersion.ToString(),
                    ["PortSettings"] = Port.ToString(),
                    ["DnsInformation"] = Dns.GetHostName()
                });
                return;
            }

            if (resource == "credentialgroup")
            {
                HandleGroup(context.Response, method, segments, body);
                return;
            }

            if (resource == "credential")
            {
                HandleCredential(context.Response, method, segments, body);
                return;
            }

            Write(context.Response, 404, new JObject { ["Message"] = "No such resource." });
        }

        private void IssueToken(HttpListenerResponse response, string body)
        {
            var form = HttpUtility.ParseQueryString(body);
            var user = form["username"];
            var password = form["password"];
            if (form["grant_type"] != "password" || user == null || !_accounts.TryGetValue(user, out var known) || known != password)
            {
                Write(response, 400, new JObject { ["error"] = "invalid_grant", ["error_description"] = "The user name or password is incorrect." });
                return;
            }

            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = user;
            Write(response, 200, new JObject
            {
                ["access_token"] = token,
                ["token_type"] = "bearer",
                ["expires_in"] = TokenLifetimeSeconds.ToString()
            });
        }

        private void HandleGroup(HttpListenerResponse response, string method, string[] segments, string body)
        {
            if (segments.Length == 1 && method == "GET")
            {
                Write(response, 200, GroupWithContents(RootGroupId, true));
                return;
            }
            if (segments.Length == 2 && segments[1].Equals("root", StringComparison.OrdinalIgnoreCase) && method == "GET")
            {
                Write(response, 200, JToken.FromObject(RootGroupId));
                return;
            }
            if (segments.Length == 1 && method == "POST")
            {
                var group = JObject.Parse(body);
                var parentId = (Guid?)group["ParentId"] ?? Guid.Empty;
                if (!_groups.ContainsKey(parentId))
                {
                    Write(response, 400, new JObject { ["Message"] = "The parent group does not exist." });
                    return;
                }
                var id = NewIdIfEmpty(group);
                group.Remove("Children");
                group.Remove("Credentials");
                _groups[id] = group;
                Write(response, 200, JToken.FromObject(id));
                return;
            }
            if (segments.Length == 2 && Guid.TryParse(segments[1], out var groupId))
            {
                if (!_groups.ContainsKey(groupId))
                {
                    Write(response, 404, new JObject { ["Message"] = "The credential group does not exist." });
                    return;
                }
                switch (method)
                {
                    case "GET":
                        Write(response, 200, GroupWithContents(groupId, false));
                        return;
                    case "PUT":
                        var group = JObject.Parse(body);
                        group["Id"] = groupId;
                        group.Remove("Children");
                        group.Remove("Credentials");
                        _groups[groupId] = group;
                        Write(response, 204, null);
                        return;
                    case "DELETE":
                        DeleteGroup(groupId);
                        Write(response, 204, null);
                        return;
                }
            }
            Write(response, 404, new JObject { ["Message"] = "No such resource." });
        }

        private void HandleCredential(HttpListenerResponse response, string method, string[] segments, string body)
        {
            if (segments.Length == 1 && method == "POST")
            {
                var credential = JObject.Parse(body);
                var groupId = (Guid?)credential["GroupId"] ?? Guid.Empty;
                if (!_groups.ContainsKey(groupId))
                {
                    Write(response, 400, new JObject { ["Message"] = "The credential group does not exist." });
                    return;
                }
                var id = NewIdIfEmpty(credential);
                _credentials[id] = credential;
                Write(response, 200, JToken.FromObject(id));
                return;
            }
            if (segments.Length >= 2 && Guid.TryParse(segments[1], out var credentialId))
            {
                if (!_credentials.TryGetValue(credentialId, out var stored))
                {
                    Write(response, 404, new JObject { ["Message"] = "The credential does not exist." });
                    return;
                }
                if (segments.Length == 3 && segments[2].Equals("password", StringComparison.OrdinalIgnoreCase) && method == "POST")
                {
                    Write(response, 200, stored["Password"] ?? JValue.CreateNull());
                    return;
                }
                if (segments.Length == 2)
                {
                    switch (method)
                    {
                        case "GET":
                            Write(response, 200, WithoutPassword(stored));
                            return;
                        case "PUT":
                            var credential = JObject.Parse(body);
                            credential["Id"] = credentialId;
                            _credentials[credentialId] = credential;
                            Write(response, 204, null);
                            return;
                        case "DELETE":
                            _credentials.Remove(credentialId);
                            Write(response, 204, null);
                            return;
                    }
                }
            }
            Write(response, 404, new JObject { ["Message"] = "No such resource." });
        }

        private static Guid NewIdIfEmpty(JObject item)
        {
            var id = (Guid?)item["Id"] ?? Guid.Empty;
            if (id == Guid.Empty)
                id = Guid.NewGuid();
            item["Id"] = id;
            return id;
        }

        private static JObject WithoutPassword(JObject credential)
        {
            // Passwords are only handed out through credential/{id}/password.
            var copy = (JObject)credential.DeepClone();
            copy["Password"] = null;
            return copy;
        }

        private JObject GroupWithContents(Guid groupId, bool recursive)
        {
            var group = (JObject)_groups[groupId].DeepClone();
            group["Children"] = new JArray(_groups.Values
                .Where(g => (Guid?)g["ParentId"] == groupId && (Guid)g["Id"] != groupId)
                .Select(g => recursive ? GroupWithContents((Guid)g["Id"], true) : (JObject)g.DeepClone()));
            group["Credentials"] = new JArray(_credentials.Values
                .Where(c => (Guid?)c["GroupId"] == groupId)
                .Select(WithoutPassword));
            return group;
        }

        private void DeleteGroup(Guid groupId)
        {
            foreach (var child in _groups.Values.Where(g => (Guid?)g["ParentId"] == groupId && (Guid)g["Id"] != groupId).Select(g => (Guid)g["Id"]).ToList())
                DeleteGroup(child);
            foreach (var credential in _credentials.Where(c => (Guid?)c.Value["GroupId"] == groupId).Select(c => c.Key).ToList())
                _credentials.Remove(credential);
            if (groupId != RootGroupId)
                _groups.Remove(groupId);
        }
    }
}
