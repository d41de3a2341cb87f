// Stand-in for the GravityZone control center API that 002 BitdefenderWrapper.Client talks to:
// JSON-RPC 2.0 posted to <url>/v1.0/jsonrpc/<area>, signed in with HTTP basic auth whose user
// name is the API key. It keeps the companies, accounts and network inventory it was given (by
// the client's create calls or by AddInventoryItem) and the installation packages it was given
// (by AddPackage) in memory and answers from those only.
// Numbers used on the wire: company type 0 partner / 1 customer; inventory item type 1 company,
// 2 group, 3 computer, 4 virtual machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIns;

namespace BitdefenderServer
{
    public class BitdefenderStandIn : LoopbackJsonServer
    {
        private const string ApiPrefix = "/v1.0/jsonrpc/";
        private const int CompanyItemType = 1;
        private const int GroupItemType = 2;
        private const int ComputerItemType = 3;
        private const int VirtualMachineItemType = 4;

        private readonly string _apiKey;
        private readonly DateTime _apiKeyCreatedAt = DateTime.UtcNow;
        private readonly List<JObject> _inventory = new List<JObject>();
        private readonly Dictionary<string, JObject> _companies = new Dictionary<string, JObject>();
        private readonly List<JObject> _accounts = new List<JObject>();
        private readonly List<JObject> _packages = new List<JObject>();

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        /// <param name="apiKey">The one API key that is let in.</param>
        /// <param name="partnerName">Name of the partner company the key belongs to.</param>
        public BitdefenderStandIn(int port, string apiKey, string partnerName)
            : base(port)
        {
            _apiKey = apiKey;
            PartnerCompanyId = NewId();
            _companies[PartnerCompanyId] = new JObject
            {
                ["id"] = PartnerCompanyId,
                ["name"] = partnerName,
                ["type"] = 0,
                ["isSuspended"] = false,
                ["createdAt"] = DateTime.UtcNow
            };
        }

        public string PartnerCompanyId { get; }

        /// <summary>
        /// Puts a group, computer or virtual machine into the inventory under parentId (a company
        /// or group); item holds its name, type and details as the API lists them, and may bring its
        /// own id. Returns its id.
        /// </summary>
        public string AddInventoryItem(string parentId, JObject item)
        {
            return Locked(() =>
            {
                var parent = _inventory.FirstOrDefault(i => (string)i["id"] == parentId);
                var companyId = _companies.ContainsKey(parentId) ? parentId : (string)parent?["companyId"];
                if (companyId == null)
                    throw new ArgumentException("No company or group has the id " + parentId, nameof(parentId));

                var stored = (JObject)item.DeepClone();
                var id = (string)item["id"] ?? NewId();
                stored["id"] = id;
                stored["parentId"] = parentId;
                stored["companyId"] = companyId;
                _inventory.Add(stored);
                return id;
            });
        }

        /// <summary>
        /// Keeps an installation package of companyId; package holds its name and type (1 endpoint
        /// security, 2 tools) as the API lists them. Returns its id.
        /// </summary>
        public string AddPackage(string companyId, JObject package)
        {
            return Locked(() =>
            {
                if (!_companies.ContainsKey(companyId))
                    throw new ArgumentException("No company has the id " + companyId, nameof(companyId));
                var stored = (JObject)package.DeepClone();
                stored["id"] = (string)package["id"] ?? NewId();
                stored["companyId"] = companyId;
                _packages.Add(stored);
                return (string)stored["id"];
            });
        }

        private static string NewId() => Guid.NewGuid().ToString("N").Substring(0, 24);

        protected override void Handle(HttpListenerContext context, string body)
        {
            var request = context.Request;
            if (!IsSignedIn(request.Headers["Authorization"]))
            {
                Write(context.Response, 401, new JObject { ["message"] = "Unauthorized" });
                return;
            }

            var path = request.Url.AbsolutePath;
            if (request.HttpMethod != "POST" || !path.StartsWith(ApiPrefix, StringComparison.Ordinal))
            {
                Write(context.Response, 404, new JObject { ["message"] = "Not found" });
                return;
            }

            JObject call;
            try
            {
                call = JObject.Parse(body);
            }
            catch (JsonException)
            {
                Write(context.Response, 200, Error(null, -32700, "Parse error", "The request is not valid JSON."));
                return;
            }

            var id = call["id"];
            var area = path.Substring(ApiPrefix.Length).Trim('/');
            var method = (string)call["method"];
            var parameters = call["params"] as JObject ?? new JObject();

            try
            {
                var result = Dispatch(area, method, parameters);
                Write(context.Response, 200, new JObject { ["id"] = id, ["jsonrpc"] = "2.0", ["result"] = result });
            }
            catch (RpcException e)
            {
                Write(context.Response, 200, Error(id, e.Code, e.Message, e.Details));
            }
        }

        private bool IsSignedIn(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return false;
            try
            {
                var userAndPassword = Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
                var separator = userAndPassword.IndexOf(':');
                var key = separator < 0 ? userAndPassword : userAndPassword.Substring(0, separator);
                return key == _apiKey;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static JObject Error(JToken id, int code, string message, string details)
        {
            return new JObject
            {
                ["id"] = id,
                ["jsonrpc"] = "2.0",
                ["error"] = new JObject { ["code"] = code, ["message"] = message, ["data"] = new JObject { ["details"] = details } }
            };
        }

        private JToken Dispatch(string area, string method, JObject parameters)
        {
            switch (area + "/" + method)
            {
                case "general/getApiKeyDetails":
                    return new JObject
                    {
                        ["enabledApis"] = new JArray("Accounts", "Companies", "Licensing", "Network", "Packages"),
                        ["createdAt"] = _apiKeyCreatedAt
                    };
                case "companies/createCompany":
                    return CreateCompany(parameters);
                case "companies/getCompanyDetails":
                    return CompanyDetails(FindCompany(parameters, "companyId"));
                case "companies/updateCompanyDetails":
                    return UpdateCompany(parameters);
                case "companies/deleteCompany":
                    return DeleteCompany(FindCompany(parameters, "companyId"));
                case "companies/suspendCompany":
                    return SetSuspended(FindCompany(parameters, "companyId"), true);
                case "companies/activateCompany":
                    return SetSuspended(FindCompany(parameters, "companyId"), false);
                case "network/getNetworkInventoryItems":
                    return NetworkInventoryItems(parameters);
                case "licensing/getLicenseInfo":
                    return LicenseInfo(FindCompany(parameters, "companyId"));
                case "packages/getPackagesList":
                    var packagesOf = (string)FindCompany(parameters, "companyId")["id"];
                    return Page(_packages.Where(p => (string)p["companyId"] == packagesOf), parameters);
                case "accounts/createAccount":
                    return CreateAccount(parameters);
                case "accounts/getAccountsList":
                    return Page(_accounts.Where(a => (string)a["companyId"] == ((string)parameters["companyId"] ?? PartnerCompanyId)), parameters);
                default:
                    throw new RpcException(-32601, "Method not found", $"The method {method} is not served on {area}.");
            }
        }

        private JObject FindCompany(JObject parameters, string name)
        {
            var companyId = (string)parameters[name] ?? PartnerCompanyId;
            if (!_companies.TryGetValue(companyId, out var company))
                throw new RpcException(-32602, "Invalid params", $"The company {companyId} does not exist.");
            return company;
        }

        private JToken CreateCompany(JObject parameters)
        {
            if (string.IsNullOrWhiteSpace((string)parameters["name"]))
                throw new RpcException(-32602, "Invalid params", "The name is required.");
            if (_companies.Values.Any(c => (string)c["name"] == (string)parameters["name"]))
                throw new RpcException(-32602, "Invalid params", $"A company named {parameters["name"]} already exists.");

            var company = (JObject)parameters.DeepClone();
            var id = NewId();
            company["id"] = id;
            company["type"] = company["type"] ?? 1;
            company["parentCompanyId"] = PartnerCompanyId;
            company["isSuspended"] = false;
            company["createdAt"] = DateTime.UtcNow;
            _companies[id] = company;
            return id;
        }

        private static JObject CompanyDetails(JObject company)
        {
            var details = (JObject)company.DeepClone();
            details.Remove("licenseSubscription");
            details.Remove("accountEmail");
            details.Remove("accountFullName");
            return details;
        }

        private JToken UpdateCompany(JObject parameters)
        {
            var company = FindCompany(parameters, "id");
            foreach (var property in parameters.Properties().Where(p => p.Name != "id"))
                company[property.Name] = property.Value.DeepClone();
            return true;
        }

        private JToken DeleteCompany(JObject company)
        {
            var id = (string)company["id"];
            if (id == PartnerCompanyId)
                throw new RpcException(-32602, "Invalid params", "The company of the API key cannot be deleted.");
            _companies.Remove(id);
            _inventory.RemoveAll(item => (string)item["companyId"] == id);
            _accounts.RemoveAll(account => (string)account["companyId"] == id);
            return true;
        }

        private static JToken SetSuspended(JObject company, bool suspended)
        {
            company["isSuspended"] = suspended;
            return true;
        }

        private JToken LicenseInfo(JObject company)
        {
            var companyId = (string)company["id"];
            var subscription = company["licenseSubscription"] as JObject ?? new JObject();
            var usedSlots = _inventory.Count(item => (string)item["companyId"] == companyId
                                                    && ((int?)item["type"] == ComputerItemType || (int?)item["type"] == VirtualMachineItemType));
            var info = new JObject
            {
                ["subscriptionType"] = subscription["type"] ?? 0,
                ["usedSlots"] = usedSlots,
                ["totalSlots"] = subscription["reservedSlots"] ?? 0,
                ["reservedSlots"] = subscription["reservedSlots"] ?? 0
            };
            foreach (var name in new[] { "licenseKey", "endSubscription", "autoRenewPeriod", "assignedProductType", "additionalProductTypes", "assignedProtectionModel", "additionalProtectionModels", "minimumUsage", "ownUse", "resell", "licensedServices" })
            {
                if (subscription[name] != null)
                    info[name] = subscription[name].DeepClone();
            }
            return info;
        }

        private JToken CreateAccount(JObject parameters)
        {
            if (string.IsNullOrWhiteSpace((string)parameters["email"]))
                throw new RpcException(-32602, "Invalid params", "The email is required.");
            var companyId = (string)parameters["companyId"] ?? PartnerCompanyId;
            if (!_companies.TryGetValue(companyId, out var company))
                throw new RpcException(-32602, "Invalid params", $"The company {companyId} does not exist.");
            var account = (JObject)parameters.DeepClone();
            var id = NewId();
            account["id"] = id;
            account["companyId"] = companyId;
            account["companyName"] = company["name"];
            _accounts.Add(account);
            return id;
        }

        /// <summary>
        /// Children of parentId (the key's own company when none is given), or all items below it
        /// with filters.depth.allItemsRecursively; filters.type keeps only the kinds set to true.
        /// Companies are listed as items of type 1 with their details and licence.
        /// </summary>
        private JToken NetworkInventoryItems(JObject parameters)
        {
            var parentId = (string)parameters["parentId"] ?? PartnerCompanyId;
            if (!_companies.ContainsKey(parentId) && _inventory.All(item => (string)item["id"] != parentId))
                throw new RpcException(-32602, "Invalid params", $"The parent {parentId} does not exist.");

            var filters = parameters["filters"] as JObject;
            var recursive = (bool?)filters?["depth"]?["allItemsRecursively"] == true;
            var types = filters?["type"] as JObject;
            var wanted = new HashSet<int>();
            if (types != null)
            {
                if ((bool?)types["companies"] == true) wanted.Add(CompanyItemType);
                if ((bool?)types["groups"] == true) wanted.Add(GroupItemType);
                if ((bool?)types["computers"] == true) wanted.Add(ComputerItemType);
                if ((bool?)types["virtualMachines"] == true) wanted.Add(VirtualMachineItemType);
            }

            var all = _companies.Values
                .Where(c => (string)c["id"] != PartnerCompanyId)
                .Select(CompanyItem)
                .Concat(_inventory)
                .ToList();

            var found = new List<JObject>();
            var parents = new Queue<string>();
            parents.Enqueue(parentId);
            while (parents.Count > 0)
            {
                var current = parents.Dequeue();
                foreach (var child in all.Where(item => (string)item["parentId"] == current))
                {
                    found.Add(child);
                    if (recursive)
                        parents.Enqueue((string)child["id"]);
                }
            }

            return Page(found.Where(item => wanted.Count == 0 || wanted.Contains((int?)item["type"] ?? 0)), parameters);
        }

        private JObject CompanyItem(JObject company)
        {
            var details = CompanyDetails(company);
            details["licenseInfo"] = LicenseInfo(company);
            return new JObject
            {
                ["id"] = company["id"],
                ["name"] = company["name"],
                ["parentId"] = company["parentCompanyId"],
                ["companyId"] = company["id"],
                ["type"] = CompanyItemType,
                ["details"] = details
            };
        }

        private static JObject Page(IEnumerable<JObject> items, JObject parameters)
        {
            var list = items.ToList();
            var perPage = Math.Max(1, Math.Min(100, (int?)parameters["perPage"] ?? 30));
            var page = Math.Max(1, (int?)parameters["page"] ?? 1);
            var pagesCount = (list.Count + perPage - 1) / perPage;
            return new JObject
            {
                ["page"] = page,
                ["pagesCount"] = pagesCount,
                ["perPage"] = perPage,
                ["total"] = list.Count,
                ["hasMoreRecords"] = page < pagesCount,
                ["items"] = new JArray(list.Skip((page - 1) * perPage).Take(perPage).Select(item => item.DeepClone()))
            };
        }

        private class RpcException : Exception
        {
            public RpcException(int code, string message, string details)
                : base(message)
            {
                Code = code;
                Details = details;
            }

            public int Code { get; }

            public string Details { get; }
        }
    }
}
