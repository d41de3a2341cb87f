// Stand-in for the Bradefen web service (server side), which is not rebuilt here. It listens on
// 127.0.0.1 and answers what BradefenWebService sends: one POST per call with a JSON body holding the
// method name (Method), the evaluated arguments (Arguments), the data type each argument carries
// (DataTypes), the item type of the Response<T> expected back (ResultType) and the session's ticket
// (Ticket), which counts for a call whose first argument carries none.
// - Login gives a ticket for the one configured user and a failing Response otherwise;
//   IsValidTicket tells whether a ticket was given out; every other call needs such a ticket and
//   is answered InvalidTicket without one.
// - GetWebserviceVersion answers the configured version.
// - Licence calls (a method name with "License"/"Licence") always answer that no licence is held.
// - Save*/SaveOrUpdate*/Add*/Update* keep the data they carry in memory per data type, Get* return
//   what is kept for the type asked for, Delete* remove it.
// - Search* calls read as one page object (no ResultType) get an empty page.
// - Any other call gets an empty successful Response.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BradefenServer
{
    public sealed class BradefenServiceStandIn : IDisposable
    {
        private static readonly string[] IdNames = { "I3D", "Id", "ID", "I3d" };

        private static readonly Regex LicenceCall = new Regex("Licen[cs]e", RegexOptions.IgnoreCase);

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _userName;
        private readonly string _password;
        private readonly string _version;
        private readonly HashSet<string> _tickets = new HashSet<string>();
        private readonly Dictionary<string, List<JToken>> _store = new Dictionary<string, List<JToken>>();
        private readonly object _lock = new object();
        private int _lastId;
        private Thread _thread;

        public BradefenServiceStandIn(string address, string userName, string password, string version)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new ArgumentNullException(nameof(address));
            }

            Address = address.EndsWith("/") ? address : address + "/";
            if (!new Uri(Address).IsLoopback)
            {
                throw new ArgumentException("The stand-in listens on 127.0.0.1 only.", nameof(address));
            }

            _userName = userName;
            _password = password;
            _version = version;
            _listener.Prefixes.Add(Address);
        }

        /// <summary>
        /// The address the stand-in listens on.
        /// </summary>
        public string Address { get; }

        /// <summary>
        /// The names of the methods called, in the order they came in.
        /// </summary>
        public ConcurrentQueue<string> Calls { get; } = new ConcurrentQueue<string>();

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "Bradefen web service stand-in" };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }

            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var answer = context.Request.HttpMethod == "POST"
                    ? Answer(JObject.Parse(body))
                    : Response(StatusCode.Error, "Calls are sent as POST.");
                var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                try
                {
                    context.Response.StatusCode = 500;
                    var bytes = Encoding.UTF8.GetBytes(e.Message);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    // the client is gone; an exception on this pool thread would end the process
                }
            }
            finally
            {
                try
                {
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private JObject Answer(JObject call)
        {
            var method = (string)call["Method"] ?? string.Empty;
            var arguments = call["Arguments"] as JArray ?? new JArray();
            var dataTypes = call["DataTypes"] as JArray ?? new JArray();
            var resultType = (string)call["ResultType"];
            var ticket = (string)(arguments.FirstOrDefault() as JObject)?["Ticket"];
            ticket = string.IsNullOrEmpty(ticket) ? (string)call["Ticket"] : ticket;
            Calls.Enqueue(method);
            // Calls of the asset-management area carry its name first: AssetManagementSaveAssetManagementSnmpDetail.
            method = Regex.Replace(method, "^AssetManagement(?=(Save|Get|Delete)[A-Z])", string.Empty);

            if (method == "Login")
            {
                return Login(arguments.FirstOrDefault() as JObject);
            }

            lock (_lock)
            {
                if (method == "IsValidTicket")
                {
                    return Response(StatusCode.OK, null, new JValue(ticket != null && _tickets.Contains(ticket)));
                }

                if (ticket == null || !_tickets.Contains(ticket))
                {
                    return Response(StatusCode.InvalidTicket, "Invalid ticket");
                }

                if (method == "GetWebserviceVersion")
                {
                    return Response(StatusCode.OK, null, new JValue(_version));
                }

                if (LicenceCall.IsMatch(method))
                {
                    // No licence is held, whatever was sent or stored before.
                    if (resultType == "Boolean")
                    {
                        return Response(StatusCode.OK, null, new JValue(false));
                    }

                    return resultType != null
                        ? Response(StatusCode.OK, null)
                        : Response(StatusCode.Error, "No licence is held.");
                }

                var data = Enumerable.Range(0, arguments.Count)
                    .Select(i => (Type: i < dataTypes.Count ? (string)dataTypes[i] : null, Value: DataOf(arguments[i])))
                    .Where(d => d.Type != null && d.Value != null && d.Value.Type != JTokenType.Null)
                    .ToList();

                if (Regex.IsMatch(method, "^(Save|SaveOrUpdate|Add|AddOrUpdate|Update|Create)[A-Z]"))
                {
                    return Save(data, resultType);
                }

                if (method.StartsWith("Get"))
                {
                    return Get(method, data, arguments.FirstOrDefault() as JObject, resultType);
                }

                if (method.StartsWith("Delete"))
                {
                    return Delete(method, data, arguments.FirstOrDefault() as JObject, resultType);
                }

                if (method.StartsWith("Search") && resultType == null)
                {
                    // A search answered with one page object (CommandResponse) finds nothing here.
                    var answer = Response(StatusCode.OK, null);
                    answer["Result"] = new JObject { ["Count"] = 0, ["Result"] = new JArray() };
                    return answer;
                }

                return Response(StatusCode.OK, null);
            }
        }

        private JObject Login(JObject request)
        {
            var login = request?["Data"] as JObject;
            var userName = (string)login?["Username"];
            var password = (string)login?["Password"];
            if (userName == null || !string.Equals(userName, _userName, StringComparison.OrdinalIgnoreCase) || password != _password)
            {
                return Response(StatusCode.Error, "Login failed", code: (int)DefaultMessageCodes.LoginFailed);
            }

            var ticket = Guid.NewGuid().ToString("N");
            lock (_lock)
            {
                _tickets.Add(ticket);
            }

            return Response(StatusCode.OK, null, new JValue(ticket));
        }

        private JObject Save(List<(string Type, JToken Value)> data, string resultType)
        {
            var saved = new List<(string Type, JToken Item)>();
            // A container carrying one item (AssetManagementSNMPDetailContainer) keeps that item as the type answered.
            foreach (var (type, value) in data.Select(d => resultType != null && d.Type.EndsWith("Container") && d.Value is JObject c && c.Count == 1 ? (resultType, c.First.First) : d))
            {
                if (!_store.TryGetValue(type, out var items))
                {
                    _store[type] = items = new List<JToken>();
                }

                foreach (var item in ItemsOf(value))
                {
                    var copy = item.DeepClone();
                    var idName = IdNameOf(copy);
                    if (idName != null)
                    {
                        if (copy[idName].Type == JTokenType.Integer && (long)copy[idName] == 0)
                        {
                            copy[idName] = ++_lastId;
                        }

                        items.RemoveAll(kept => JToken.DeepEquals(kept[idName], copy[idName]));
                    }

                    items.Add(copy);
                    saved.Add((type, copy));
                }
            }

            if (resultType == "Int32")
            {
                return Response(StatusCode.OK, null, saved.Select(s => IdNameOf(s.Item) != null ? s.Item[IdNameOf(s.Item)] : new JValue(0)).ToArray());
            }

            if (resultType == "Boolean")
            {
                return Response(StatusCode.OK, null, new JValue(true));
            }

            return Response(StatusCode.OK, null, saved.Where(s => s.Type == resultType).Select(s => s.Item).ToArray());
        }

        private JObject Get(string method, List<(string Type, JToken Value)> data, JObject request, string resultType)
        {
            if (resultType == null || !_store.TryGetValue(resultType, out var items))
            {
                return Response(StatusCode.OK, null);
            }

            // A call for ids (Request.Id or ints as its data) gets the kept items with those ids
            // (GetXByCustomerI3D compares CustomerI3D, the others the item's own id).
            var ids = IdsAsked(data, request);
            var found = ids.Count == 0
                ? items
                : items.Where(item => HasIdAsked(item, method, ids) ?? true).ToList();
            return Response(StatusCode.OK, null, found.ToArray());
        }

        private JObject Delete(string method, List<(string Type, JToken Value)> data, JObject request, string resultType)
        {
            var removed = 0;
            foreach (var (type, value) in data.Where(d => d.Value.Type == JTokenType.Object || d.Value.Type == JTokenType.Array && d.Value.First?.Type == JTokenType.Object))
            {
                if (!_store.TryGetValue(type, out var items))
                {
                    continue;
                }

                foreach (var item in ItemsOf(value))
                {
                    var idName = IdNameOf(item);
                    removed += items.RemoveAll(kept => idName != null ? JToken.DeepEquals(kept[idName], item[idName]) : JToken.DeepEquals(kept, item));
                }
            }

            // Deletes by id name the kept type: DeleteAssetManagementAdComputerById removes from
            // the AssetManagementAdComputer... types.
            var ids = IdsAsked(data, request);
            if (ids.Count > 0)
            {
                var noun = Regex.Replace(Regex.Replace(method.Substring("Delete".Length), "By[A-Z].*$", string.Empty), "s$", string.Empty);
                foreach (var kept in _store.Where(s => s.Key.StartsWith(noun, StringComparison.OrdinalIgnoreCase)))
                {
                    removed += kept.Value.RemoveAll(item => HasIdAsked(item, method, ids) == true);
                }
            }

            return resultType == "Boolean"
                ? Response(StatusCode.OK, null, new JValue(true))
                : resultType == "Int32"
                    ? Response(StatusCode.OK, null, new JValue(removed))
                    : Response(StatusCode.OK, null);
        }

        /// <summary>
        /// Whether the item carries one of the ids: in the property the method names after "By"
        /// (ByCustomerI3D, ByDevice...), else in its own id; null when it has no such property.
        /// </summary>
        private static bool? HasIdAsked(JToken item, string method, HashSet<long> ids)
        {
            if (!(item is JObject obj))
            {
                return null;
            }

            var by = Regex.Match(method, "By([A-Z][A-Za-z0-9]*)$").Groups[1].Value;
            var names = by == string.Empty || IdNames.Any(n => by.Equals(n, StringComparison.OrdinalIgnoreCase) || by.Equals(n + "s", StringComparison.OrdinalIgnoreCase))
                ? IdNames
                : obj.Properties().Where(p => p.Value.Type == JTokenType.Integer && p.Name.StartsWith(by, StringComparison.OrdinalIgnoreCase)).Select(p => p.Name).ToArray();
            var values = names.Where(n => obj[n]?.Type == JTokenType.Integer).Select(n => (long)obj[n]).ToList();
            return values.Count == 0 ? (bool?)null : values.Any(ids.Contains);
        }

        private static HashSet<long> IdsAsked(List<(string Type, JToken Value)> data, JObject request)
        {
            var ids = new HashSet<long>();
            if (request?["Id"] != null && request["Id"].Type == JTokenType.Integer && (long)request["Id"] != 0)
            {
                ids.Add((long)request["Id"]);
            }

            foreach (var (_, value) in data)
            {
                foreach (var item in ItemsOf(value).Where(item => item.Type == JTokenType.Integer))
                {
                    ids.Add((long)item);
                }
            }

            return ids;
        }

        /// <summary>
        /// The data an argument carries: the Data of a request, or the argument itself.
        /// </summary>
        private static JToken DataOf(JToken argument)
        {
            if (argument is JObject request && request.Property("Ticket") != null)
            {
                return request["Data"];
            }

            return argument;
        }

        private static IEnumerable<JToken> ItemsOf(JToken value)
        {
            return value is JArray array ? array : new[] { value };
        }

        private static string IdNameOf(JToken item)
        {
            return item is JObject obj ? IdNames.FirstOrDefault(name => obj[name]?.Type == JTokenType.Integer) : null;
        }

        private static JObject Response(StatusCode status, string message, params JToken[] result)
        {
            return Response(status, message, 0, result);
        }

        private static JObject Response(StatusCode status, string message, int code, params JToken[] result)
        {
            // No items, no Result: an answer read as one object (CommandResponse) keeps it null.
            var answer = new JObject
            {
                ["Status"] = (int)status,
                ["Message"] = message,
                ["MessageCode"] = code
            };
            if (result != null && result.Length > 0)
            {
                answer["Result"] = new JArray(result);
            }

            return answer;
        }
    }
}
