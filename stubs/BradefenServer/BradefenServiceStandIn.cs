// Stand-in for the Bradefen web service (server side), which is not rebuilt here: a plain in-memory store by data type,
// with none of the real server's business rules. It listens on 127.0.0.1 and answers what BradefenWebService sends: one
// POST per call with a JSON body holding the method name (Method), the evaluated arguments (Arguments), the data type
// each argument carries (DataTypes), the item type of the Response<T> expected back (ResultType) and the session's
// ticket (Ticket). The call's method on IBradefenRestService, where it has one, gives the argument and answer types.
// - Login gives a ticket for the one configured user (UpdateUserLoginPassword changes its password); IsValidTicket
//   tells whether a ticket was given out; every other call needs such a ticket.
// - GET <address>version/dashboard and version/webservice answer the configured version numbers as plain text.
// - Product-licence checks (CheckHasLicense, HasAnyValidDalrotiaLicense and the like) always answer that no licence is
//   held; licence-management data is kept like any other data.
// - A call is a save, read or delete by the first verb in its name (SaveOrUpdate, Save, Store, Storedata, Modify,
//   Assign, Set, Add, Update, Create, Import, Generate, Edit, Post, Change; Get, Load, Search, Fetch; Delete, Remove);
//   a call without a verb whose data is a filter is a read.
// - Saves:
//   - A save keeps the items inside the request (Request<T>.Data, lists, the item properties of request classes), gives
//     each a new I3D where it has none, and answers them in the type the client reads: items (each in the Result of its
//     own ResultDTO where it reads those), their I3Ds, or whether something was kept.
//   - One object, replaced on each save, is kept only for the settings types the client reads as one (a Get named after
//     the type that sends no filter, a generic Get by its own name: GetActiveDirectorySettings<T>).
//   - Other items without an I3D are added, except custom category data (replaced by column and object), classified
//     products (replaced by product), a Bitdefender company (kept with a CompanyId, its I3D where none is sent, it
//     replaces the one of its CompanyId), a SQL server or VM host (the same customer's kept one of its DeviceName or
//     HostName), a VM machine (the one kept for its host with its Identifier), a SQL instance or database (the one
//     kept for its server or instance with its name) and a report parameter (the one kept for its report's link,
//     ReportGroupToReportDataI3D, with its Name); an item of a type without an I3D field replaces an equal one kept.
//   - A customer's Bitdefender company sent with CreateParams is first created in GravityZone at the kept partner's
//     APIHost with its key and kept with the CompanyId answered; an error there is answered as an error.
//   - An activity feed entry is kept with the signed-in user's I3D (UserI3D) and, where it has none, the time it is
//     kept (CreatedAt); an employee without a FullName gets one made from its first and last name; an app user saved
//     new (no I3D) without a Status is kept active (Status 1).
//   - New items in the lists of an item with an I3D (an account's new contacts) get one too. The parts a request class
//     carries (a check bundle's check and device assignments, a job's rules) are kept with the new I3D of the parent
//     saved with them; a list of them sent (an empty one too, not one left null) is the parent's whole list: the parts
//     kept before with that parent and missing from it are removed (a rule a job, deployment job or shortcut screen
//     takes off its list before saving the parent).
//   - A documentation page's RootI3D is its own I3D, a sub page's its parent's root.
//   - The directory entries in the lists of an AD organisational unit or unit structure (users, computers, groups and
//     the others) are kept also as items of their own type, with the unit's customer, one per Objectguid (whatever its
//     case) of that customer.
// - Reads:
//   - A read answers the kept items of the type asked for, as a list, a page (PagingList, page and response DTOs with a
//     Result list) or the one object asked for (a new empty one, while none is kept, only of a settings type the client
//     reads as one; of a settings type the contracts do not hold, the one kept by the name the client reads it as).
//     A page the request names (Page, from 1, and EntriesPerPage; Skip and Take) holds that page's items, with all of
//     them as its Count and its whole pages as its PageCount (for the event log's and a check's results, whose readers
//     take it as the last page: a partial last page too).
//   - Some types are read from others kept: customer previews and account search items from the customers and accounts,
//     web accounts from the WebAccountRequests, activity feeds from their save requests (those created from the
//     filter's From to the end of its To day, where it sets them), the print settings transfer's list from the
//     ReportDataSettingsDTO.
//   - The items are those the request names by I3D, by customer or device (By..., From..., an id the method names, the
//     request's own CustomerI3D) and by the request's filter fields that the items carry (fields named whatever their
//     case). A plain request's filter is its PayLoad, read as the filter type its result names, or where it has none,
//     the request's own fields (SqlInstanceId).
//   - List filters (XTypes) are compared with the item's singular field. A filter's enum members count even at zero
//     (unless their zero is Undefined or None); its ids do not match an item whose field is unset; its I3Ds are the
//     items' own I3Ds. WithoutX reads the items whose X (or XI3D) is unset; a read named ...WithoutX answers them
//     without X. NotContainsXs reads the items whose X is none of them.
//   - Ids named after the item's own type (RuleI3Ds, UnitI3D, a device's DeviceI3Ds) are its I3D before a field XId; an
//     id for items without an I3D is their ObjectI3D (a rating's device); an id sent alone to a read of several items,
//     or of items with neither, names their parent (its first ...I3D, else Customer.I3D).
//   - Other names: checks are read by device through the kept check-to-device assignments; a user filter's PersonalI3D
//     is the users' EmployeeI3D; a web account's Username and Status the LoginName and Active it was saved with; a
//     network-scan host filter's IpAdressList the hosts' HostIP; a Bitdefender company's APIHost the APIEndPoint it
//     was saved with; a VM host or machine (By...VMHostId, ByVMMachine) is the VirtualMachineHostI3D or
//     VirtualMachineI3D.
//   - An item of a kept device that carries no CustomerI3D field is read by the device's customer.
//   - Items marked IsDisabled are read only where the request asks LoadDisabled (a rule screen deletes a conditional
//     assignment, the G DATA screen cancels an account, by saving it with IsDisabled).
//   - The update history (WindowsUpdateHistoryDTO) is read by the flags its filter sends, false too (IsSuccess; IsHidden
//     false: the entries not hidden), by its DeviceI3Ds, an empty list too (no entry: a customer without devices), and by
//     its ExecutionTime from the filter's FromDateTime to its ToDateTime, where it sets them.
//   - The SNMP OID library's vendors read WithDevices carry the kept devices that name them (MonSNMPOidVendorI3D), each
//     with the kept settings that name it (MonSNMPOidDeviceI3D).
// - Deletes: a delete removes the items sent (an item without an I3D, or with I3D 0: the one kept of its key, else the
//   equal one), or those the request names as a read does (nouns whatever their case; of one item removed from several,
//   the several; DeletePrinterSetting: the print settings), though ids sent alone name the items themselves, not their
//   parent. It answers whether any were removed, or where the client reads ids (Response<int>, Response<List<long>>),
//   the I3Ds of those removed (0 for one without an I3D). A removed SNMP OID device takes its settings with it.
//   DeleteVMMachinesWhereIdentifierNotInPassedList removes the host's kept machines whose Identifier is not in the list.
// - Calls that change what they name: the SNMP device type and name requests, UpdateDocument, the device move (customer
//   and site), the update history's hide (WindowsUpdateHistorySetToHidden: the entries whose I3Ds it sends are kept
//   marked IsHidden, which their DTO does not carry, and answered).
// - Inventory: a WMI scan keeps its devices with the customer and site sent beside it, each sent without an I3D as that
//   customer's kept device of the same DeviceGuid, else SerialNumber, else ShortName, but for a SerialNumber or
//   ShortName match not one whose other field of these three differs where both carry one (machines of other names and
//   one placeholder serial stay two; a renamed machine is found by its DeviceGuid, one renamed without a DeviceGuid kept
//   is kept as a new device). An Igel device (DeviceClass IGEL, sent without a DeviceGuid) is found among the kept Igel
//   devices only (a Windows PC of the serial it reports stays apart), by its SerialNumber alone, as a machine by its
//   DeviceGuid, else by its ShortName. A key field the scan does not send keeps the found device's value (a scan without
//   a DeviceGuid keeps the machine's). Each part list it carries (applications, OS, processors, drives, memory, adapters
//   and the others) is kept with the scanned device and that customer, in place of its earlier list; the applications'
//   short list (GetAllApplicationsLite) lists each once.
// - Documentation: GetDirectoryReference keeps one directory per object and kind; documents are kept with, and listed
//   by, the directory they were added to (named by their file name where sent without a name). Save-as-template
//   (GenerateTemplatesFromDocumentationPages) keeps template copies of the page it names and its sub pages, from-template
//   (GenerateDocumentationPagesFromTemplates) copies of the template pages it names, the top one under the customer (or
//   page) it names; a sub page's copy is under its parent's copy.
// - Deployment: a package sync keeps its date (GetLastSyncDate); a deployment job's package overview lists the packages
//   kept assigned to it with their names and versions.
// - Read from what is kept:
//   - An items object read by id (GetItemsFromOrgUnit, GetAssetManagementProcessItems) is an empty one while none is
//     kept, holding in each list the kept items of its type that the process's Assets or the items added to the unit
//     (AddItemToUnit) name by ObjectI3D and ObjectKind (as ProcessTreeViewModel gives the kinds; a unit's DigitalDevice
//     is a device).
//   - The Bitdefender partner (GetBitdefenderCompany, empty filter) is an empty company while none is kept; the list of
//     Bitdefender companies (GetBitdefenderCompanys) holds the customers' only, not the partner's.
//   - Device tree items, device overviews (the Igel grid, the site's device grid and DirectNow's: one row per kept
//     device of the filter's customer, site or DeviceI3Ds, its I3D also as DeviceI3D and its ShortName as DeviceName,
//     with its customer's and site's names; DeviceTitle and DeviceUptime: the ReportedOS and LastBootupTime of the
//     device's kept OS; SupRemoInstalled: a kept SupRemo information of the device is Installed), devices with their OS
//     (an empty ReportedOsList) and folder short lists are read from the devices and folder records kept (a conditional
//     assignment's, which its conditions select, none).
//   - A folder's ParentI3DWithPermissions is the nearest kept folder above it on its device with permissions of its
//     own; folder permissions come from the folder records' FolderPermissions (with its FolderI3D).
//   - GetXI3DsBy... answers the X I3Ds of the kept items of its noun; an org unit keeps the customer of the request
//     that saved it.
//   - StoreReportData keeps the report with its link (ReportToGroupSmallDTO) to the group it was added to last and
//     answers both I3Ds, the report's first. The report move (CopyReportDataItem: report, source and target group)
//     moves the report's link from the source group to the target; where the report is linked to the target already,
//     its source link is removed instead.
//   - An antivirus policy read by device is that of the device's own kept policy assignment (its DeviceI3D), else of its
//     customer's (one without a DeviceI3D, or a rule assignment not disabled: ParentObjectType Antivirus, the policy its
//     ParentObjectI3D).
//   - DirectNowSearchAllAssets answers a preview (I3D, ShortName as name, customer with its customer's and site's
//     names, kind HardwareConfiguration) of each kept device whose ShortName holds the search text.
// - Administration:
//   - A new account (CreateNewAccount) comes with one address, one contact and a customer number (its I3D), by which
//     reads open it (GetCustomerByI3D too) and the tree's customer search and an account search for customers
//     (AccountType Customer: accounts with a customer number) list it.
//   - Employees are read by State (1 active, 2 inactive; an employee or preview read asking OnlyActive: the active
//     ones), employee previews from the kept employees (the logged-in one: the signed-in user); sites without those
//     marked deleted unless asked for.
//   - Web accounts carry the account and customer of their address; plain values (ExtendedParameters, simple request
//     data) are kept and read back by name; group-right and user-group assignments are kept with an I3D (the former
//     answered as AppGroupRightAssignmentDTO).
//   - An account read with AddressContactIsActive leaves out its inactive contacts, a job read with OnlyActivatedJobs
//     its deactivated jobs.
// - Countries, salutations, the rights catalogue (the rights the client checks), the web rights with their categories,
//   the available agent versions and the office's own account come from StandInData.json beside the stand-in; the
//   signed-in user is its one (active) user, also kept as an employee with its user name as LastName and FullName. The
//   rights of a user are those granted (AssignGroupToRight) to the groups the user was assigned to
//   (AssignAppUserToGroup).
// - Any other call gets an empty successful Response.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Bitdefender.Net.Contracts.Params.Companies;
using BitdefenderWrapper.Client;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DirectNow;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIns;
using TaldaLia.Bradefen.WebServices.Connections;

namespace BradefenServer
{
    public sealed class BradefenServiceStandIn : LoopbackJsonServer
    {
        private static readonly string[] IdNames = { "I3D", "Id", "ID", "I3d" };

        private static readonly Regex LicenceCheck = new Regex("^(CheckHas|Has|GetHas|IsEmailIn)[A-Za-z]*Licen[cs]e", RegexOptions.IgnoreCase);

        private static readonly Regex Verbs = new Regex("(?<!Win(dows)?)(SaveOrUpdate|AddOrUpdate|AddAndUpdate|Save|Store|Storedata|Modify|Assign|Set|Add|Update|"
            + "Create|Import|Generate|Edit|Post|Change|Get|Load|Search|Fetch|Delete|Remove)(?=[A-Z0-9]|$)");

        private static readonly Assembly Contracts = typeof(IBradefenRestService).Assembly;

        private static readonly Dictionary<string, Type> TypesByName = Contracts.GetTypes()
            .Where(t => t.IsPublic && !t.IsGenericTypeDefinition)
            .GroupBy(t => t.Name)
            .ToDictionary(g => g.Key, g => g.First());

        private static readonly string[] Assignments = TypesByName.Keys.Where(name => Regex.IsMatch(name, "[a-z]To[A-Z][A-Za-z]*AssignmentDTO$")).ToArray();

        private static readonly Dictionary<string, Type> SimpleTypes = new[] { typeof(bool), typeof(int), typeof(long), typeof(string), typeof(Guid), typeof(byte[]) }
            .ToDictionary(t => t.Name);

        /// <summary>
        /// Types whose lists carry directory entries kept also as items of their own type: an AD organisational unit's
        /// (ADUsers, ADComputers, ADGroups and the others) and a unit structure's (SaveAssetManagementAdOrganizationalUnitStructure).
        /// </summary>
        private static readonly HashSet<string> DirectoryUnits = new HashSet<string> { "AssetManagementADOrganizationalUnitDTO", "AssetManagementADSaveFilterDTO" };

        /// <summary>
        /// The type of the items that an asset's kind (ObjectKind) names: of a process's assets, the kinds ProcessTreeViewModel
        /// gives its nodes; of the items added to a unit, DigitalDevice (AddDeploymentRuleViewModel's devices).
        /// </summary>
        private static readonly Dictionary<BradefenObjectKindNumeric, string> AssetTypes = new Dictionary<BradefenObjectKindNumeric, string>
        {
            [BradefenObjectKindNumeric.Windows] = "AssetManagementDeviceDTO",
            [BradefenObjectKindNumeric.DigitalDevice] = "AssetManagementDeviceDTO",
            [BradefenObjectKindNumeric.SoftwareEnvironment] = "AssetManagementApplicationDTO",
            [BradefenObjectKindNumeric.ServiceMonitoring] = "AssetManagementServiceDTO",
            [BradefenObjectKindNumeric.DHCPServer] = "AssetManagementDHCPServerConfigurationDTO",
            [BradefenObjectKindNumeric.DNSServer] = "AssetManagementDNSServerDTO",
            [BradefenObjectKindNumeric.EvteToHost] = "AssetManagementVMHostDTO",
            [BradefenObjectKindNumeric.EvteToMachine] = "AssetManagementVMMachineDTO",
            [BradefenObjectKindNumeric.SQLServer] = "AssetManagementSQLServerDTO",
            [BradefenObjectKindNumeric.SQLInstance] = "AssetManagementSQLInstanceDTO",
            [BradefenObjectKindNumeric.SQLDatabase] = "AssetManagementSQLDatabaseDTO",
            [BradefenObjectKindNumeric.SNMPDevice] = "AssetManagementSNMPDetailDTO",
            [BradefenObjectKindNumeric.ExchangeServer] = "AssetManagementExServerDTO",
            [BradefenObjectKindNumeric.IISServer] = "AssetManagementIISServerDTO",
            [BradefenObjectKindNumeric.HyperVServer] = "AssetManagementHVSystemServiceDTO"
        };

        /// <summary>
        /// Kept types that stand for another by name: the rights administration's assignments and groups, and the
        /// print settings (ReportDataSettingsDTO) that the settings transfer lists (ReportSettingsListDTO) and deletes
        /// (DeletePrinterSetting).
        /// </summary>
        private static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
        {
            ["AppUserMember"] = "AssignAppUserToGroupRequest",
            ["GroupUserAssignment"] = "AssignAppUserToGroupRequest",
            ["GroupRightAssignment"] = "AssignGroupToRightRequest",
            ["RightGroups"] = "AppGroupDTO",
            ["ReportSettingsList"] = "ReportDataSettingsDTO",
            ["PrinterSetting"] = "ReportDataSettingsDTO"
        };

        /// <summary>
        /// Settings types the client reads as one object: by a read named after the type that sends nothing to narrow
        /// by (GetMailSettings(Request), WindowsUpdateGetPolicySetting(Request), GetSupRemoSettings with its empty filter);
        /// a generic read (GetActiveDirectorySettings&lt;T&gt;) names the type by its own name.
        /// </summary>
        private static readonly HashSet<string> OneObjectTypes = new HashSet<string>(typeof(IBradefenRestService).GetMethods()
            .Where(m => m.Name.Contains("Get")
                && m.GetParameters().All(p => p.ParameterType == typeof(Request) || p.ParameterType.IsClass && p.ParameterType.GetProperties().Length == 0))
            .Select(m => (m.Name, Type: m.ReturnType.GetGenericArguments().FirstOrDefault()?.GetGenericArguments().FirstOrDefault()))
            .Select(read => (read.Name, TypeName: read.Type?.IsGenericParameter == true ? read.Name.Replace("Get", string.Empty) : read.Type?.Name))
            .Where(read => read.TypeName != null && read.TypeName.Contains("Setting") && read.Name.Replace("Get", string.Empty).EndsWith(Noun(read.TypeName)))
            .Select(read => read.TypeName));

        /// <summary>
        /// The fields that name a kept item of a type without an I3D: a custom field's value is the one of its column and object,
        /// a classified product's row the one of its product; of a type with an I3D, the one kept that an item saved without an
        /// I3D replaces: a Bitdefender company's CompanyId, a VM machine's host and Identifier (an EvteTo rescan's machine), a SQL
        /// instance's server and name, a SQL database's instance and name (a SQL rescan's), a report parameter's link and name
        /// (the query window's parameter table, saved without I3Ds).
        /// </summary>
        private static readonly Dictionary<string, string[]> Keys = new Dictionary<string, string[]>
        {
            ["AssetManagementCustomCategoryDataDTO"] = new[] { "ColumnI3D", "ObjectI3D", "ObjectSid" },
            ["AssetManagementApplicationClassificationProductsDTO"] = new[] { "Product" },
            ["BitdefenderCompanyDTO"] = new[] { "CompanyId" },
            ["AssetManagementVMMachineDTO"] = new[] { "VirtualMachineHostI3D", "Identifier" },
            ["AssetManagementSQLInstanceDTO"] = new[] { "SQLServerI3D", "InstanceName" },
            ["AssetManagementSQLDatabaseDTO"] = new[] { "SQLInstanceI3D", "DatabaseName" },
            ["ReportDataParameterDTO"] = new[] { "ReportGroupToReportDataI3D", "Name" }
        };

        /// <summary>
        /// Fields the client sends under another name than the kept item carries: a user filter's PersonalI3D
        /// is the user's EmployeeI3D, a web account's Username and Status are the LoginName and Active it was saved with,
        /// a network-scan host filter's IpAdressList the hosts' HostIP, a Bitdefender company's APIHost the APIEndPoint it was saved with;
        /// a read by VM host or machine (GetAllVMMachinesByVMHostId, GetVMSnapshotsByVMMachine) names VirtualMachineHostI3D or VirtualMachineI3D.
        /// </summary>
        private static readonly Dictionary<string, string> OtherNames = new Dictionary<string, string>
        {
            ["PersonalI3D"] = "EmployeeI3D",
            ["Username"] = "LoginName",
            ["Status"] = "Active",
            ["IpAdressList"] = "HostIP",
            ["APIHost"] = "APIEndPoint",
            ["VMHostI3D"] = "VirtualMachineHostI3D",
            ["VMMachineI3D"] = "VirtualMachineI3D"
        };

        /// <summary>
        /// Fields by which an inventoried server saved without an I3D is the kept one of its customer that it inventories again
        /// (Rescanned): a SQL server's DeviceName, a VM host's HostName.
        /// </summary>
        private static readonly Dictionary<string, string[]> Rescans = new Dictionary<string, string[]>
        {
            ["AssetManagementSQLServerDTO"] = new[] { "DeviceName" },
            ["AssetManagementVMHostDTO"] = new[] { "HostName" }
        };

        private const int SignedInUserI3D = 1;

        private readonly string _userName;
        private readonly string _version;
        private readonly string _dashboardVersion;
        private readonly string _basePath;
        private readonly HashSet<string> _tickets = new HashSet<string>();
        private readonly Dictionary<string, List<JToken>> _store = new Dictionary<string, List<JToken>>();
        private readonly List<JToken> _rights = new List<JToken>();
        private readonly Dictionary<string, JToken> _values = new Dictionary<string, JToken>();
        private string _password;
        private int _lastId = 1000;

        public BradefenServiceStandIn(string address, string userName, string password, string version, string dashboardVersion = null)
            : base(new Uri(LoopbackAddress(address)).Port)
        {
            Address = LoopbackAddress(address);
            _basePath = new Uri(Address).AbsolutePath;
            _userName = userName;
            _password = password;
            _version = version;
            _dashboardVersion = dashboardVersion;
            Seed();
        }

        /// <summary>
        /// The address the stand-in listens on.
        /// </summary>
        public string Address { get; }

        /// <summary>
        /// The names of the methods called, in the order they came in.
        /// </summary>
        public ConcurrentQueue<string> Calls { get; } = new ConcurrentQueue<string>();

        private static string LoopbackAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new ArgumentNullException(nameof(address));
            }

            address = address.EndsWith("/") ? address : address + "/";
            if (new Uri(address).Host != "127.0.0.1")
            {
                throw new ArgumentException("The stand-in listens on 127.0.0.1 only.", nameof(address));
            }

            return address;
        }

        protected override void Handle(HttpListenerContext context, string body)
        {
            var path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path == _basePath + "version/dashboard")
            {
                WriteText(context.Response, _dashboardVersion);
            }
            else if (context.Request.HttpMethod == "GET" && path == _basePath + "version/webservice")
            {
                WriteText(context.Response, _version);
            }
            else if (context.Request.HttpMethod == "POST" && path.StartsWith(_basePath))
            {
                Write(context.Response, 200, Answer(JObject.Parse(body)));
            }
            else
            {
                Write(context.Response, 404, Response(StatusCode.Error, "Calls are sent as POST to " + _basePath
                    + "; versions as GET of version/dashboard or version/webservice."));
            }
        }

        private static void WriteText(HttpListenerResponse response, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            response.StatusCode = text == null ? 404 : 200;
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private JObject Answer(JObject message)
        {
            var call = new Call(message);
            var ticket = (string)(call.Arguments.FirstOrDefault() as JObject)?["Ticket"];
            ticket = string.IsNullOrEmpty(ticket) ? (string)message["Ticket"] : ticket;
            Calls.Enqueue(call.Method);

            if (call.Method == "Login")
            {
                return Login(call.Arguments.FirstOrDefault() as JObject);
            }

            if (call.Method == "IsValidTicket")
            {
                return Response(StatusCode.OK, null, new JValue(ticket != null && _tickets.Contains(ticket)));
            }

            if (ticket == null || !_tickets.Contains(ticket))
            {
                return Response(StatusCode.InvalidTicket, "Invalid ticket");
            }

            switch (call.Method)
            {
                case "GetWebserviceVersion":
                    return Response(StatusCode.OK, null, new JValue(_version));
                case "UpdateUserLoginPassword":
                    _password = (string)call.Arguments.FirstOrDefault()?["Data"] ?? _password;
                    return Response(StatusCode.OK, null);
                case "GetOwnAccountI3DFromOffice":
                    return Response(StatusCode.OK, null, Kept("AccountDTO").Select(account => account["I3D"]).Take(1).ToArray());
                case "GetCustomerAdministrationWebRight":
                    return Response(StatusCode.OK, null, Kept("WebRightsDTO").Where(right => (string)right["Caption"] == "CustomerAdministration").ToArray());
                case "AssignGroupToRight":
                case "AssignAppUserToGroup":
                    return Assign(call);
                case "CreateNewAccount":
                    return CreateNewAccount(call);
            }

            if (LicenceCheck.IsMatch(call.Method))
            {
                // No licence is held, whatever was sent or stored before; asked whether one was revoked
                // (GetHasRevokedDalrotiaLicense), the check is refused as the others are, not answered with none.
                return call.Answered == typeof(bool) && !call.Method.Contains("Revoked")
                    ? Response(StatusCode.OK, null, new JValue(false))
                    : Response(StatusCode.Error, "No licence is held.");
            }

            var plain = PlainValue(call);
            if (plain != null)
            {
                return plain;
            }

            var subject = Regex.Match(call.Method, "^(Is|Has)([A-Z][A-Za-z]+?)(Available)?$").Groups[2].Value;
            if (call.Answered == typeof(bool) && subject != string.Empty)
            {
                // A question (IsHotlineMasterKeyAvailable) is answered by whether its subject was kept.
                return Response(StatusCode.OK, null, new JValue(_store.Any(s => s.Key.Contains(subject) && s.Value.Count > 0)));
            }

            switch (call.Method)
            {
                case "SetSnmpDetailCustomDeviceType":
                    return Changed(call, "AssetManagementSNMPDetailDTO", "AssetManagementSNMPDetailI3D", ("CustomDeviceType", "CustomDeviceType"));
                case "SetSnmpDetailCustomDeviceName":
                    // The name comes in the type request's CustomDeviceType.
                    return Changed(call, "AssetManagementSNMPDetailDTO", "AssetManagementSNMPDetailI3D", ("CustomDeviceName", "CustomDeviceType"));
                case "SaveAssetManagementWmiInformation":
                    return SaveWmiDevices(call);
                case "WinUpdateAppSetting":
                    // A save, though "Win" before Update hides its verb.
                    return Save(call);
                case "WindowsUpdateHistorySetToHidden":
                    // The update history entries whose I3Ds it sends, marked hidden and answered: a read whose filter sends IsHidden
                    // false (the overview's) leaves them out.
                    var hidden = call.Criteria().Ids.Select(id => KeptItem("WindowsUpdateHistoryDTO", id)).Where(entry => entry != null).ToList();
                    hidden.ForEach(entry => entry["IsHidden"] = true);
                    return Shaped(call, hidden);
                case "GetLastSyncDate":
                    return OneKept(call);
                case "GetDirectoryReference":
                    return DirectoryReference(call);
                case "AddDocumentToDirectory":
                    return AddDocument(call);
                case "GenerateTemplatesFromDocumentationPages":
                case "GenerateDocumentationPagesFromTemplates":
                    return PageCopy(call);
                case "GetDocuments":
                    // The documents added to the directory asked for.
                    return Shaped(call, Kept("DocumentDTO").Where(document => JToken.DeepEquals(document["DirectoryID"], call.Arguments[0]["Data"])).ToList());
                case "UpdateDocument":
                    return Changed(call, "DocumentDTO", "DocumentID", ("Filename", "Filename"), ("FileData", "FileData"));
                case "SyncDeployablePackages":
                    // The sync's date, the one GetLastSyncDate answers.
                    _store["LastDeploymentSyncDateDTO"] = new List<JToken> { new JObject { ["LastSyncDate"] = DateTime.Now } };
                    return Response(StatusCode.OK, null);
                case "GetDeployableJobAssignedPackagesOverviewByFilter":
                    return AssignedPackages(call);
                case "MoveDevicesToDifferentCustomer":
                    return MoveDevices(call);
                case "DeleteVMMachinesWhereIdentifierNotInPassedList":
                    return GoneMachines(call);
                case "GetAssetManagementDevicesOverview":
                case "GetAssetManagementDevicesOverviewsByFilter":
                case "GetCustomerSiteDeviceOverview":
                    return DeviceOverviews(call);
                case "GetAssignedDevicesByConditionalAssignment":
                    // The devices a conditional assignment's conditions select: none, as no conditions are evaluated here.
                    return Shaped(call, new JToken[0]);
                case "StoreReportData":
                    return StoreReport(call);
                case "CopyReportDataItem":
                    return MoveReport(call);
                case "GetAssetManagementAntivirusPolicyByDeviceI3D":
                    return DevicePolicy(call);
                case "DirectNowSearchAllAssets":
                    return FoundAssets(call);
                case "SaveOrUpdateBitdefenderCompany":
                    return SaveBitdefenderCompany(call);
            }

            switch (call.Verb)
            {
                case "Save":
                    return Save(call);
                case "Get":
                    return Get(call);
                case "Delete":
                    return Delete(call);
                default:
                    return call.Answered == null ? Response(StatusCode.OK, null) : Shaped(call, new JToken[0]);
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
            _tickets.Add(ticket);
            return Response(StatusCode.OK, null, new JValue(ticket));
        }

        /// <summary>
        /// The kept item of the type whose I3D the request's data names in idField, its fields (Field) set from
        /// the request's (From); answered as the call reads it, nothing while none is kept.
        /// </summary>
        private JObject Changed(Call call, string type, string idField, params (string Field, string From)[] fields)
        {
            var request = call.Arguments.FirstOrDefault()?["Data"];
            var item = KeptItem(type, request?[idField]);
            foreach (var (field, from) in item == null ? new (string, string)[0] : fields)
            {
                item[field] = request[from];
            }

            return Shaped(call, item == null ? new JToken[0] : new[] { item });
        }

        /// <summary>
        /// SaveAssetManagementWmiInformation: the scan's devices (AssetManagementDeviceDTO) are kept with the
        /// customer and site sent beside it (site 0: none), each as the customer's kept device it scans again (Rescanned: by
        /// DeviceGuid, else SerialNumber, else ShortName; for the last two not one with another value of these three where both
        /// carry one; an Igel device, which IgelInventoryWizardEndAction sends without a DeviceGuid, as a kept Igel by
        /// SerialNumber alone, else ShortName), and answered; each of its part lists (applications, OS, processors, drives and the
        /// others) is kept with the scanned device (DeviceI3D) and its customer, in place of the device's kept list.
        /// </summary>
        private JObject SaveWmiDevices(Call call)
        {
            var site = (int)call.Arguments[2];
            var information = call.Arguments[0]["Data"] as JObject ?? new JObject();
            var devices = (information["AssetManagementDeviceDTO"] as JArray ?? new JArray()).Select(device =>
            {
                device["CustomerI3D"] = call.Arguments[1];
                device["CustomerSiteI3D"] = site == 0 ? JValue.CreateNull() : new JValue(site);
                return Keep("AssetManagementDeviceDTO", Rescanned("AssetManagementDeviceDTO", device, (string)device["DeviceClass"] == "IGEL"
                    ? new[] { "SerialNumber", "ShortName" } : new[] { "DeviceGuid", "SerialNumber", "ShortName" }));
            }).ToList();
            foreach (var list in devices.Count == 0 ? new PropertyInfo[0] : TypesByName["AssetManagementWMIInformationDTO"].GetProperties())
            {
                // The item type of a list, or of an untyped one the type of its name (AssetManagementVideoControllerDTO).
                var type = list.PropertyType.IsArray ? list.PropertyType.GetElementType()
                    : list.PropertyType.IsGenericType ? list.PropertyType.GetGenericArguments()[0] : TypesByName.TryGetValue(list.Name, out var named) ? named : null;
                if (type == null || type == typeof(string) || type.Name == "AssetManagementDeviceDTO" || !(information[list.Name] is JArray parts))
                {
                    continue;
                }

                KeptList(type.Name)?.RemoveAll(kept => JToken.DeepEquals(kept["DeviceI3D"], devices[0]["I3D"]));
                foreach (var part in parts.OfType<JObject>())
                {
                    part["DeviceI3D"] = devices[0]["I3D"];
                    part["CustomerI3D"] = call.Arguments[1];
                    Keep(type.Name, part);
                }
            }

            return Shaped(call, devices);
        }

        /// <summary>
        /// The item, sent without an I3D, with the I3D of the kept item of its type that it inventories again: the same customer's
        /// (an Igel device's: of DeviceClass IGEL) with the same value of the first of the fields given (else of its Rescans) that
        /// names one, and, where that is not the first field, no other value of another of them set on both (two machines with
        /// their own DeviceGuid, or without one and of other names, and one placeholder SerialNumber stay two). Those fields it
        /// does not send keep the kept item's values (a scan without a DeviceGuid keeps the machine's).
        /// </summary>
        private JToken Rescanned(string type, JToken item, params string[] fields)
        {
            fields = fields.Length > 0 ? fields : Rescans.TryGetValue(type, out var names) ? names : fields;
            bool Same(JToken kept, string field) => string.Equals((string)kept[field], (string)item[field], StringComparison.OrdinalIgnoreCase);
            var same = fields.Length == 0 || (long?)item["I3D"] > 0 ? null : fields.Where(field => !string.IsNullOrEmpty((string)item[field]))
                .Select(field => Kept(type).FirstOrDefault(kept => JToken.DeepEquals(kept["CustomerI3D"], item["CustomerI3D"]) && Same(kept, field)
                    && ((string)item["DeviceClass"] != "IGEL" || Same(kept, "DeviceClass"))
                    && (field == fields[0] || fields.Where(other => other != field).All(other => string.IsNullOrEmpty((string)kept[other])
                        || string.IsNullOrEmpty((string)item[other]) || Same(kept, other)))))
                .FirstOrDefault(kept => kept != null);
            if (same != null)
            {
                item["I3D"] = same["I3D"];
                foreach (var field in fields.Where(field => string.IsNullOrEmpty((string)item[field]) && same[field] != null))
                {
                    item[field] = same[field];
                }
            }

            return item;
        }

        /// <summary>
        /// The one object of the type the call reads (the last sync date): the one kept last, a new
        /// empty one while none is kept.
        /// </summary>
        private JObject OneKept(Call call)
        {
            return Shaped(call, new[] { Kept(call.Answered.Name).LastOrDefault() ?? JObject.FromObject(Activator.CreateInstance(call.Answered)) });
        }

        /// <summary>
        /// GetDirectoryReference: the directory kept for the object and kind the request names (its ObjectKind,
        /// ObjectI3D and ReferenceKind, kept with it); the first ask makes and keeps it, as no client call does.
        /// </summary>
        private JObject DirectoryReference(Call call)
        {
            var request = (JObject)call.Arguments[0]["Data"];
            var directory = Kept("DirectoryDTO").FirstOrDefault(kept => request.Properties().All(named => JToken.DeepEquals(kept[named.Name], named.Value)))
                ?? Keep("DirectoryDTO", new JObject(request.Properties()) { ["I3D"] = 0 });
            return Shaped(call, new[] { directory });
        }

        /// <summary>
        /// AddDocumentToDirectory: the document is kept with the directory it was added to (DirectoryID), named by its
        /// file name where it comes without a name, and answered.
        /// </summary>
        private JObject AddDocument(Call call)
        {
            var request = call.Arguments[0]["Data"];
            var document = Project(request, call.Answered, null);
            document["I3D"] = 0;
            document["DirectoryID"] = request["DirectoryID"];
            document["Name"] = document["Name"] ?? document["Filename"];
            return Shaped(call, new[] { Keep("DocumentDTO", document) });
        }

        /// <summary>
        /// Copies of kept documentation pages, kept and answered, each sub page's copy under its parent's copy: save-as-template
        /// (GenerateTemplatesFromDocumentationPages, the page's I3D as data) keeps templates of the page, with no parent, and of its
        /// sub pages; from-template (GenerateDocumentationPagesFromTemplates) keeps pages of the templates the request names
        /// (DocumentationPageI3Ds), the one whose parent it does not name under the customer the request names, or under the page it
        /// names (ParentPageI3D).
        /// </summary>
        private JObject PageCopy(Call call)
        {
            var request = call.Arguments[0]["Data"];
            var fromTemplate = call.Method == "GenerateDocumentationPagesFromTemplates";
            var named = fromTemplate ? request["DocumentationPageI3Ds"] as JArray ?? new JArray() : null;
            var pages = Kept("DocumentationPageDTO").Where(page => named == null || named.Any(id => JToken.DeepEquals(id, page["I3D"]))).ToList();
            var underPage = fromTemplate && request["ParentPageI3D"]?.Type == JTokenType.Integer;
            var subPage = (int)TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType.DocumentationPage;
            var parentType = underPage ? subPage : (int)TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType.Customer;
            bool IsSubPage(JToken page, JToken parent) => (int?)page["ParentType"] == subPage && JToken.DeepEquals(page["ParentI3D"], parent["I3D"]);

            // The copy of a page, kept before those of its sub pages, which name it.
            List<JToken> Copies(JToken page, JToken parentCopy)
            {
                var copy = page.DeepClone();
                copy["I3D"] = 0;
                copy["IsTemplate"] = !fromTemplate;
                copy["ParentType"] = parentCopy != null ? new JValue(subPage) : fromTemplate ? new JValue(parentType) : null;
                copy["ParentI3D"] = parentCopy?["I3D"] ?? (!fromTemplate ? null : underPage ? request["ParentPageI3D"] : request["CustomerI3D"]);
                var kept = Keep("DocumentationPageDTO", copy);
                return new[] { kept }.Concat(pages.Where(sub => IsSubPage(sub, page)).ToList().SelectMany(sub => Copies(sub, kept))).ToList();
            }

            var tops = pages.Where(page => fromTemplate ? !pages.Any(parent => IsSubPage(page, parent)) : JToken.DeepEquals(page["I3D"], request)).ToList();
            return Shaped(call, tops.SelectMany(top => Copies(top, null)).ToList());
        }

        /// <summary>
        /// GetDeployableJobAssignedPackagesOverviewByFilter: the packages kept assigned to the jobs the filter
        /// names (DeployableJobI3Ds), with the names of the kept package and version they name.
        /// </summary>
        private JObject AssignedPackages(Call call)
        {
            var jobs = call.Arguments.Last()["DeployableJobI3Ds"] as JArray ?? new JArray();
            return Shaped(call, Kept("PatchManagementDeployableJobAssignedPackagesDTO")
                .Where(assigned => jobs.Any(job => JToken.DeepEquals(job, assigned["JobI3D"])))
                .Select(assigned =>
                {
                    var overview = Project(assigned, call.Answered, null);
                    overview["PackageName"] = Kept("DeployablePackageDTO").FirstOrDefault(package => JToken.DeepEquals(package["I3D"], assigned["PackageI3D"]))?["PackageName"];
                    overview["VersionName"] = Kept("DeployablePackageVersionDTO").FirstOrDefault(version => JToken.DeepEquals(version["I3D"], assigned["VersionI3D"]))?["Version"];
                    return (JToken)overview;
                }).ToList());
        }

        /// <summary>
        /// StoreReportData: the report is kept with its link to the group it was added to last (the last of its ParentGroups),
        /// a ReportToGroupSmallDTO with an I3D of its own, as LoadAllReportsToGroups lists it; answered as the report management
        /// reads it: the report's I3D, then the link's.
        /// </summary>
        private JObject StoreReport(Call call)
        {
            var report = Keep("ReportDataDTO", call.Arguments[0]);
            var group = (report["ParentGroups"] as JArray)?.LastOrDefault();
            if (group == null)
            {
                return Shaped(call, new[] { report["I3D"] });
            }

            var link = Kept("ReportToGroupSmallDTO")
                .FirstOrDefault(kept => JToken.DeepEquals(kept["ReportDataI3D"], report["I3D"]) && JToken.DeepEquals(kept["ReportGroupI3D"], group["I3D"]))
                ?? new JObject { ["I3D"] = 0, ["ReportDataI3D"] = report["I3D"], ["ReportGroupI3D"] = group["I3D"] };
            link["ReportName"] = report["Name"];
            link["State"] = report["State"];
            return Shaped(call, new[] { report["I3D"], Keep("ReportToGroupSmallDTO", link)["I3D"] });
        }

        /// <summary>
        /// CopyReportDataItem (the report move, ReportManagementConnector.MoveReportDataToGroup): the kept link (ReportToGroupSmallDTO)
        /// of the report (the first argument) to the source group (the second) names the target group (the third) instead; where
        /// another link of the report to the target is kept, the source link is removed.
        /// </summary>
        private JObject MoveReport(Call call)
        {
            bool Links(JToken link, JToken group) => JToken.DeepEquals(link["ReportDataI3D"], call.Arguments[0]) && JToken.DeepEquals(link["ReportGroupI3D"], group);
            foreach (var link in Kept("ReportToGroupSmallDTO").Where(link => Links(link, call.Arguments[1])).ToList())
            {
                if (Kept("ReportToGroupSmallDTO").Any(kept => !ReferenceEquals(kept, link) && Links(kept, call.Arguments[2])))
                {
                    KeptList("ReportToGroupSmallDTO").Remove(link);
                }
                else
                {
                    link["ReportGroupI3D"] = call.Arguments[2];
                }
            }

            return Response(StatusCode.OK, null);
        }

        /// <summary>
        /// MoveDevicesToDifferentCustomer: the kept devices the request names (DeviceI3Ds) take its customer and site.
        /// </summary>
        private JObject MoveDevices(Call call)
        {
            var request = call.Arguments[0];
            foreach (var device in Kept("AssetManagementDeviceDTO").Where(device => request["DeviceI3Ds"].Any(id => JToken.DeepEquals(id, device["I3D"]))))
            {
                device["CustomerI3D"] = request["NewCustomerI3D"];
                device["CustomerSiteI3D"] = request["NewCustomerSiteI3D"];
            }

            return Response(StatusCode.OK, null);
        }

        /// <summary>
        /// DeleteVMMachinesWhereIdentifierNotInPassedList (an EvteTo rescan): removes the kept machines of the host the request
        /// names (VmHostI3D) whose Identifier is not in its list.
        /// </summary>
        private JObject GoneMachines(Call call)
        {
            var request = call.Arguments[0]["Data"];
            var kept = request["VmMachineIdentifierList"] as JArray ?? new JArray();
            KeptList("AssetManagementVMMachineDTO")?.RemoveAll(machine => JToken.DeepEquals(machine["VirtualMachineHostI3D"], request["VmHostI3D"])
                && !kept.Any(identifier => JToken.DeepEquals(identifier, machine["Identifier"])));
            return Response(StatusCode.OK, null);
        }

        /// <summary>
        /// GetAssetManagementDevicesOverview(sByFilter) (the Igel grid, the monitoring device groups) and GetCustomerSiteDeviceOverview (the
        /// site's device grid, DirectNow, the restart overview): the kept devices of the filter's customer, site or devices (DeviceI3Ds: their
        /// I3Ds), each a row in the overview's form, as device tree items are, with its customer's and site's names (Named), its I3D as
        /// DeviceI3D and its ShortName as DeviceName too (the site's grid names its rows by it), titled (DeviceTitle) by the ReportedOS of the
        /// device's kept OS, its DeviceUptime (the restart overview's) that OS's LastBootupTime as the scan sent it, SupRemoInstalled where a
        /// kept SupRemo information of the device (its DeviceI3D) is Installed.
        /// </summary>
        private JObject DeviceOverviews(Call call)
        {
            var criteria = call.Criteria();
            return Shaped(call, Kept("AssetManagementDeviceDTO").Where(device => criteria.Match(device, call.Method, "AssetManagementDeviceDTO") ?? true)
                .Select(device =>
                {
                    var row = Named(device);
                    row["DeviceI3D"] = device["I3D"];
                    row["DeviceName"] = device["ShortName"];
                    var os = Kept("AssetManagementOSDTO").FirstOrDefault(kept => JToken.DeepEquals(kept["DeviceI3D"], device["I3D"]));
                    row["DeviceTitle"] = os?["ReportedOS"];
                    row["DeviceUptime"] = os?["LastBootupTime"];
                    row["SupRemoInstalled"] = Kept("SupRemoInformationDTO")
                        .Any(supRemo => JToken.DeepEquals(supRemo["DeviceI3D"], device["I3D"]) && (bool?)supRemo["Installed"] == true);
                    return (JToken)Project(row, call.Answered, null);
                }).ToList());
        }

        /// <summary>
        /// A copy of the kept device with the names of its kept customer (CustomerName: a customer saved, or an account with its customer
        /// number) and site (CustomerSiteName).
        /// </summary>
        private JObject Named(JToken device)
        {
            var named = (JObject)device.DeepClone();
            named["CustomerName"] = Kept("CustomerDTO").Concat(Derived("CustomerDTO"))
                .FirstOrDefault(customer => JToken.DeepEquals(customer["I3D"], device["CustomerI3D"]))?["Name"];
            named["CustomerSiteName"] = KeptItem("CustomerSiteDTO", device["CustomerSiteI3D"])?["Name"];
            return named;
        }

        /// <summary>
        /// The kept items of a type (itemType) that an items object read by id holds (GetAssetManagementProcessItems, GetItemsFromOrgUnit):
        /// those named (ObjectI3D, with an ObjectKind of that type: AssetTypes) by the Assets of the kept process of that I3D, or by the
        /// items added to the unit of that I3D (AddItemToUnit: its Items naming the unit by OrgUnitI3D).
        /// </summary>
        private IEnumerable<JToken> ItemsOf(string typeName, long id, string itemType)
        {
            var named = typeName == "AssetManagementProcessItemsDTO"
                ? Kept("AssetManagementProcessDTO").Where(process => (long?)process["I3D"] == id).SelectMany(process => process["Assets"] as JArray ?? new JArray())
                : Kept("AddItemToUnitRequest").SelectMany(request => request["Items"] as JArray ?? new JArray()).Where(added => (long?)added["OrgUnitI3D"] == id);
            var ids = named.Where(asset => AssetTypes.TryGetValue((BradefenObjectKindNumeric)(int)asset["ObjectKind"], out var type) && type == itemType)
                .Select(asset => asset["ObjectI3D"]).ToList();
            return Kept(itemType).Where(item => ids.Any(objectId => JToken.DeepEquals(objectId, item["I3D"])));
        }

        /// <summary>
        /// The item with the directory entries in its lists (of a DirectoryUnits type) kept also as items of their own type, with
        /// the unit's customer, so that they are read by customer (GetAllAssetManagementAdUserByCustomer); an entry sent without an
        /// I3D replaces the one kept of its Objectguid (Rescanned), as the unit's entries come again in each structure save. The entries sent
        /// take their I3Ds, so that the unit kept and answered names them.
        /// </summary>
        private JToken WithDirectoryEntriesKept(string type, JToken item)
        {
            foreach (var list in DirectoryUnits.Contains(type) ? TypesByName[type].GetProperties() : new PropertyInfo[0])
            {
                var entryType = list.PropertyType.IsGenericType ? list.PropertyType.GetGenericArguments()[0] : null;
                foreach (var entry in entryType == null || entryType.Name == type ? new JObject[0] : (item[list.Name] as JArray ?? new JArray()).OfType<JObject>())
                {
                    if (item["CustomerI3D"]?.Type == JTokenType.Integer)
                    {
                        entry["CustomerI3D"] = item["CustomerI3D"];
                    }

                    Keep(entryType.Name, Rescanned(entryType.Name, entry, "Objectguid"));
                }
            }

            return item;
        }

        /// <summary>
        /// The item with what the server fills in: an activity feed entry the signed-in user's I3D (UserI3D; the request
        /// names no user) and, where it has none (SupRemoRemoteControlHelper sends none), the time it is kept (CreatedAt),
        /// an employee without a FullName one made from its first and last name, an app user saved new without a Status (the
        /// staff page's account for an employee without one) Status 1, active.
        /// </summary>
        private static JToken Completed(string type, JToken item)
        {
            if (type == "MonActivityFeedSaveRequestDTO")
            {
                item["UserI3D"] = SignedInUserI3D;
                if (((DateTime?)item["CreatedAt"] ?? default(DateTime)) == default(DateTime))
                {
                    item["CreatedAt"] = DateTime.Now;
                }
            }

            if (type == "EmployeeDTO" && string.IsNullOrEmpty((string)item["FullName"]))
            {
                item["FullName"] = $"{item["FirstName"]} {item["LastName"]}".Trim();
            }

            if (type == "AppUserDTO" && ((long?)item["I3D"] ?? 0) == 0 && ((int?)item["Status"] ?? 0) == 0)
            {
                item["Status"] = 1;
            }

            return item;
        }

        /// <summary>
        /// GetAssetManagementAntivirusPolicyByDeviceI3D: the kept policy of the kept device the request names: that of the device's own kept
        /// policy assignment (AntivirusDeviceConfigurationAssignmentDTO with its DeviceI3D), else of its customer's (one without a DeviceI3D, or
        /// a rule assignment not disabled: MonConditionalAssignmentDTO of ParentObjectType Antivirus, the policy its ParentObjectI3D); none
        /// where there is none.
        /// </summary>
        private JObject DevicePolicy(Call call)
        {
            var device = KeptItem("AssetManagementDeviceDTO", call.Arguments[0]["PayLoad"]);
            var rules = Kept("MonConditionalAssignmentDTO")
                .Where(rule => (int?)rule["ParentObjectType"] == (int)MonConditionalAssignmentParentType.Antivirus && (bool?)rule["IsDisabled"] != true)
                .Select(rule => new JObject { ["CustomerI3D"] = rule["CustomerI3D"], ["PolicyI3D"] = rule["ParentObjectI3D"] });
            var assignments = device == null ? new List<JToken>() : Kept("AntivirusDeviceConfigurationAssignmentDTO").Concat(rules).ToList();
            var assignment = assignments.FirstOrDefault(kept => JToken.DeepEquals(kept["DeviceI3D"], device["I3D"]))
                ?? assignments.FirstOrDefault(kept => JToken.DeepEquals(kept["CustomerI3D"], device["CustomerI3D"]) && (int?)kept["DeviceI3D"] == null);
            return Shaped(call, Kept("AssetManagementAntivirusPolicyDTO")
                .Where(policy => assignment != null && JToken.DeepEquals(policy["I3D"], assignment["PolicyI3D"])).Take(1).ToList());
        }

        /// <summary>
        /// DirectNowSearchAllAssets: one preview per kept device whose ShortName holds the search text (sent alone or as the request's data),
        /// whatever its case: its I3D, ShortName as name, customer with its customer's and site's names (Named) and the kind the search opens
        /// as a device (HardwareConfiguration).
        /// </summary>
        private JObject FoundAssets(Call call)
        {
            var text = (string)(call.Arguments[0] is JObject request ? request["Data"] : call.Arguments[0]) ?? string.Empty;
            return Shaped(call, Kept("AssetManagementDeviceDTO")
                .Where(device => ((string)device["ShortName"] ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(device =>
                {
                    var preview = Project(Named(device), call.Answered, null);
                    preview["Name"] = device["ShortName"];
                    preview["Type"] = (int)DirectNowIdentifier.HardwareConfiguration;
                    return (JToken)preview;
                }).ToList());
        }

        /// <summary>
        /// SaveOrUpdateBitdefenderCompany: a customer's company sent with CreateParams (RegisterCustomerForPartner) is first created
        /// through the GravityZone API at the kept partner's APIHost with its APISecret and kept with the id answered as its CompanyId;
        /// an error there is answered as an error. Any other company is kept as sent.
        /// </summary>
        private JObject SaveBitdefenderCompany(Call call)
        {
            var request = call.Arguments[0]["Data"];
            if ((bool?)request["IsPartnerRegistration"] != true && !string.IsNullOrEmpty((string)request["CreateParams"]))
            {
                var partner = Kept("BitdefenderCompanyDTO").FirstOrDefault(company => !((int?)company["CustomerI3D"] > 0));
                try
                {
                    var created = BitdefenderApiClient.CreateClient((string)partner?["APIHost"], (string)partner?["APISecret"]).Build()
                        .CreateCompany(JsonConvert.DeserializeObject<CreateCompanyParams>((string)request["CreateParams"], BitdefenderApiClient.JsonSettings)).Result;
                    if (created.Error != null)
                    {
                        return Response(StatusCode.Error, created.Error.Message);
                    }

                    request["CompanyId"] = created.Result;
                }
                catch (Exception e)
                {
                    return Response(StatusCode.Error, e.GetBaseException().Message);
                }
            }

            return Save(call);
        }

        private JObject Save(Call call)
        {
            var kept = call.Payload().Select(item => (item.Type, Item: Keep(item.Type, Rescanned(item.Type, WithDirectoryEntriesKept(item.Type, Completed(item.Type, item.Value))))))
                .ToList();
            foreach (var (type, field, parent) in call.Adoptions)
            {
                // A parent's parts sent with it are its whole list (a job's rules, a check bundle's check assignments): the earlier ones go.
                KeptList(type)?.RemoveAll(earlier => JToken.DeepEquals(earlier[field], parent) && !kept.Any(k => ReferenceEquals(k.Item, earlier)));
            }

            var answered = call.Answered;
            if (answered == null)
            {
                return Response(StatusCode.OK, null);
            }

            if (answered == typeof(bool))
            {
                return Response(StatusCode.OK, null, new JValue(kept.Count > 0));
            }

            var ids = kept.Select(k => IdNameOf(k.Item) == null ? null : k.Item[IdNameOf(k.Item)]).Where(id => id != null);
            if (IsSimple(answered))
            {
                // Their I3Ds where the client reads numbers or text (SaveAssetManagementSnmpOidClassList: Response<string>).
                var asIds = answered == typeof(int) || answered == typeof(long) || answered == typeof(string);
                return Shaped(call, asIds ? ids.Select(id => answered == typeof(string) ? new JValue((string)id) : id).ToList() : new List<JToken>());
            }

            // Items of the type the client reads; a request kept as another type is answered as a new item of that type.
            var items = kept.Where(k => k.Type == answered.Name).Select(k => k.Item).ToList();
            if (items.Count == 0 && kept.Count > 0)
            {
                var item = Project(kept[0].Item, answered, null);
                if (answered.GetProperty("I3D") != null && item["I3D"] == null)
                {
                    // The I3D the request names as the item's own (UnitI3D of an org unit), else a new one.
                    item["I3D"] = (kept[0].Item as JObject)?.Properties().FirstOrDefault(p => p.Value.Type == JTokenType.Integer && OwnIdName(p.Name, answered.Name))?.Value ?? 0;
                }

                if (item["CustomerI3D"] == null && kept[0].Item["CustomerI3D"] != null)
                {
                    // The customer the request saves it for, though its type names none (an org unit).
                    item["CustomerI3D"] = kept[0].Item["CustomerI3D"];
                }

                items.Add(Keep(answered.Name, item));
            }

            return Shaped(call, items);
        }

        private JObject Get(Call call)
        {
            var answered = call.Answered;
            var criteria = call.Criteria();
            var ids = Regex.Match(call.Method, "^Get([A-Z][A-Za-z]*?)([A-Z][a-z]+I3D)sBy");
            if (answered == typeof(int) && ids.Success)
            {
                // A read of ids (GetFolderInformationDeviceI3DsByCustomer): those (DeviceI3D) of the kept items of its noun it names.
                return Shaped(call, KeptOfNouns(new[] { ids.Groups[1].Value }).SelectMany(kept => kept)
                    .Where(item => criteria.Match(WithDeviceCustomer(item), call.Method, null) == true)
                    .Select(item => item[ids.Groups[2].Value]).Distinct(JToken.EqualityComparer).ToList());
            }

            if (answered == null && OneObjectTypes.Contains(call.ResultType ?? string.Empty))
            {
                // The one settings object of a type the contracts do not hold (015's ActiveDirectorySettings, read through the
                // generic GetActiveDirectorySettings<T>): the one kept, none while none is.
                return Response(StatusCode.OK, null, Kept(call.ResultType).Take(1).ToArray());
            }

            if (answered == null || IsSimple(answered))
            {
                return answered == null ? Response(StatusCode.OK, null) : Shaped(call, new JToken[0]);
            }

            var items = answered.Name == "AppRightPreviewDTO"
                ? Rights(call, criteria.Ids).ToList()
                : Kept(answered).Select(item => Linked(item, answered.Name)).Concat(Derived(answered.Name))
                    .Where(item => criteria.Match(WithAssigned(WithDeviceCustomer(item), answered), call.Method, answered.Name) ?? true).ToList();
            items = Narrowed(call, answered.Name, items);
            items = WithDevices(call, answered.Name, items);
            // A read named ...Without{X} (GetFilteredListAppUserWithoutPassword) answers the items without their X.
            var without = Regex.Match(call.Method, "Without([A-Z][A-Za-z]*)$").Groups[1].Value;
            items = items.Select(item => without.Length > 0 && item is JObject obj ? new JObject(obj.Properties().Where(p => p.Name != without)) : item).ToList();
            if (items.Count == 0 && criteria.Ids.Count == 0 && !call.IsList
                && (OneObjectTypes.Contains(answered.Name) || criteria.IsEmpty && call.Method == "GetBitdefenderCompany")
                && answered.GetConstructor(Type.EmptyTypes) != null)
            {
                // A read of the one settings object of its kind, or of the Bitdefender partner (an empty filter): a new empty one while none is kept.
                items.Add(JObject.FromObject(Activator.CreateInstance(answered)));
            }

            var from = Regex.Match(call.Method, "From([A-Z][A-Za-z]*)$").Groups[1].Value;
            var named = answered.GetProperties().FirstOrDefault(p => p.PropertyType == typeof(int) && from.Length > 0 && OwnIdName(p.Name, from));
            if (items.Count == 0 && criteria.Ids.Count == 1 && !call.IsList && (named != null || answered.Name.EndsWith("ItemsDTO"))
                && answered.GetConstructor(Type.EmptyTypes) != null)
            {
                // A read of what the object an id names holds (GetItemsFromOrgUnit, GetAssetManagementProcessItems): a new empty
                // one, naming it where it has a field for it (UnitI3D), while none is kept.
                var empty = JObject.FromObject(Activator.CreateInstance(answered));
                if (named != null)
                {
                    empty[named.Name] = criteria.Ids.First();
                }

                // Its lists of assets (Devices, SNMPDevices, SQLServer, WindowsDevices): the kept items of the list's type named by what was kept for it.
                foreach (var list in answered.GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && AssetTypes.ContainsValue(p.PropertyType.GetGenericArguments()[0].Name)))
                {
                    empty[list.Name] = new JArray(ItemsOf(answered.Name, criteria.Ids.First(), list.PropertyType.GetGenericArguments()[0].Name));
                }

                items.Add(empty);
            }

            return Shaped(call, items);
        }

        private JObject Delete(Call call)
        {
            // What was kept before, so that a delete answered with ids answers those of the items it removed.
            var before = _store.Values.SelectMany(kept => kept).ToList();
            var removed = 0;
            var devices = Kept("MonSNMPOidDeviceDTO").Select(device => device["I3D"]).ToList();
            foreach (var (type, value) in call.Payload())
            {
                // An item without an I3D (or with I3D 0) is the equal one kept, or the one of the same key (RemoveClassification, a Bitdefender company by CompanyId).
                var idName = IdNameOf(value);
                removed += KeptList(type)?.RemoveAll(kept => idName != null && (long?)value[idName] != 0
                    ? JToken.DeepEquals(kept[idName], value[idName])
                    : SameKey(type, kept, value)) ?? 0;
            }

            var criteria = call.Criteria();
            if (removed == 0 && !criteria.IsEmpty)
            {
                foreach (var kept in KeptOfNouns(call.Nouns()))
                {
                    var type = _store.First(s => s.Value == kept).Key;
                    removed += kept.RemoveAll(item => criteria.Match(WithDeviceCustomer(item), call.Method, type) == true);
                }
            }

            // Ids (Response<int>, Response<List<long>>: the client reads a list of the ids removed) are the removed items' I3Ds, one
            // per item, 0 for an item without one (a check's device assignment: an empty answer tells the device dashboard none was removed).
            var ids = call.Answered == typeof(int) || call.Answered == typeof(long)
                ? before.Except(_store.Values.SelectMany(kept => kept))
                    .Select(item => IdNameOf(item) is string name && item[name].Type == JTokenType.Integer ? item[name] : new JValue(0)).ToList()
                : new List<JToken>();

            // A removed SNMP OID device takes its settings with it (DocuBoardSNMPDeleteMonSNMPOidDevice).
            var removedDevices = devices.Where(id => !Kept("MonSNMPOidDeviceDTO").Any(device => JToken.DeepEquals(device["I3D"], id))).ToList();
            KeptList("MonSNMPOidSettingDTO")?.RemoveAll(setting => removedDevices.Any(id => JToken.DeepEquals(id, setting["MonSNMPOidDeviceI3D"])));

            return call.Answered == typeof(bool)
                ? Response(StatusCode.OK, null, new JValue(removed > 0))
                : call.Answered == null ? Response(StatusCode.OK, null) : Shaped(call, ids);
        }

        /// <summary>
        /// Keeps a copy of the item under its type, with a new I3D where it has none (given to the item sent too, so
        /// that its parts can name it; new items in its lists, such as an account's new contacts, get one too); an item
        /// of a type with the same I3D, or with the same key (Keys), or a settings object read as one without an I3D,
        /// replaces the one kept before in its place.
        /// </summary>
        private JToken Keep(string type, JToken item)
        {
            if (!_store.TryGetValue(type, out var items))
            {
                _store[type] = items = new List<JToken>();
            }

            var copy = item.DeepClone();
            var idName = IdNameOf(copy);
            var settings = OneObjectTypes.Contains(type);
            Keys.TryGetValue(type, out var key);
            if (idName != null && (copy[idName].Type == JTokenType.Null || (long)copy[idName] == 0))
            {
                // The I3D of the settings object, or of the item kept with the same key (Keys); a one-field key sent empty is the I3D.
                copy[idName] = items.FirstOrDefault(kept => settings || key != null && SameKey(type, kept, copy))?[idName] ?? ++_lastId;
                item[idName] = copy[idName];
                if (key?.Length == 1 && string.IsNullOrEmpty((string)copy[key[0]]))
                {
                    copy[key[0]] = copy[idName].ToString();
                }
            }

            foreach (var nested in copy.SelectTokens("$..*").OfType<JObject>()
                .Where(o => idName != null && o.Parent is JArray && IdNameOf(o) is string name && (o[name].Type == JTokenType.Null || (long)o[name] == 0)).ToList())
            {
                nested[IdNameOf(nested)] = ++_lastId;
            }

            Rooted(items, copy);
            Predicate<JToken> replaced = kept => idName != null ? JToken.DeepEquals(kept[idName], copy[idName]) : settings || SameKey(type, kept, copy);
            var at = items.FindIndex(replaced);
            items.RemoveAll(replaced);
            items.Insert(at < 0 ? items.Count : at, copy);
            return copy;
        }

        /// <summary>
        /// Whether a kept item is the one an item without an I3D (or with I3D 0) names: the one with the same key (Keys), else the equal one.
        /// </summary>
        private static bool SameKey(string type, JToken kept, JToken item) => Keys.TryGetValue(type, out var key)
            ? key.All(name => JToken.DeepEquals(kept[name], item[name]))
            : JToken.DeepEquals(kept, item);

        /// <summary>
        /// A documentation page's root (RootI3D): a sub page (ParentType DocumentationPage) has its parent page's root,
        /// any other page is its own root.
        /// </summary>
        private static void Rooted(List<JToken> pages, JToken page)
        {
            if (page["RootI3D"] == null || page["I3D"] == null)
            {
                return;
            }

            var isSubPage = (int?)page["ParentType"] == (int)TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType.DocumentationPage;
            var parent = isSubPage ? pages.FirstOrDefault(kept => JToken.DeepEquals(kept["I3D"], page["ParentI3D"])) : null;
            page["RootI3D"] = !isSubPage ? page["I3D"] : parent?["RootI3D"] ?? page["RootI3D"];
        }

        /// <summary>
        /// The item with the I3Ds of what the kept assignments of its type assign it to ({Noun}To{X}AssignmentDTO naming
        /// it by {Noun}I3D: MonCheckToDeviceAssignmentDTO), as {X}I3D where it carries none, so that a read of checks by
        /// DeviceI3Ds finds those assigned to the devices.
        /// </summary>
        private JToken WithAssigned(JToken item, Type type)
        {
            var noun = Noun(type.Name);
            var withAssigned = item;
            foreach (var assignment in Assignments.Where(name => item is JObject && item["I3D"] != null && name.StartsWith(noun + "To")))
            {
                var to = assignment.Substring(noun.Length + 2, assignment.Length - noun.Length - 2 - "AssignmentDTO".Length) + "I3D";
                if (item[to] == null && TypesByName[assignment].GetProperty(noun + "I3D") != null && TypesByName[assignment].GetProperty(to) != null)
                {
                    withAssigned = withAssigned == item ? item.DeepClone() : withAssigned;
                    withAssigned[to] = new JArray(Kept(assignment).Where(a => JToken.DeepEquals(a[noun + "I3D"], item["I3D"])).Select(a => a[to]));
                }
            }

            return withAssigned;
        }

        /// <summary>
        /// The item with the customer (CustomerI3D) of the kept device it names (DeviceI3D) where it carries no CustomerI3D field (one sent as null is its own),
        /// so that a read or delete by customer finds the items of the customer's devices (a customer's local groups).
        /// </summary>
        private JToken WithDeviceCustomer(JToken item)
        {
            var device = item is JObject && item["CustomerI3D"] == null && item["DeviceI3D"]?.Type == JTokenType.Integer
                ? KeptItem("AssetManagementDeviceDTO", item["DeviceI3D"])
                : null;
            if (device == null)
            {
                return item;
            }

            var withCustomer = item.DeepClone();
            withCustomer["CustomerI3D"] = device["CustomerI3D"];
            return withCustomer;
        }

        private List<JToken> KeptList(string type) => _store.TryGetValue(type, out var items) ? items : null;

        private IEnumerable<JToken> Kept(string type) => KeptList(type) ?? Enumerable.Empty<JToken>();

        /// <summary>
        /// The kept item of a type with that I3D; null where there is none.
        /// </summary>
        private JToken KeptItem(string type, JToken i3d) => Kept(type).FirstOrDefault(kept => JToken.DeepEquals(kept["I3D"], i3d));

        /// <summary>
        /// The kept items of a type; while none is kept, those of its kin (CustomerPreviewDTO: CustomerDTO,
        /// AccountSearchItemDTO: AccountDTO, AssetManagementDeviceTreeInformationDTO and AssetManagementDeviceWithOsDTO (an empty ReportedOsList): AssetManagementDeviceDTO,
        /// AppUserMemberDTO: the user-to-group assignments, MonActivityFeedDTO: its save requests, WebAccountDTO: the WebAccountRequest that SaveWebAccount sends) in its form.
        /// </summary>
        private IEnumerable<JToken> Kept(Type type)
        {
            if (KeptList(type.Name)?.Count > 0)
            {
                return KeptList(type.Name);
            }

            var noun = Noun(type.Name);
            var kin = Aliases.TryGetValue(noun, out var alias) ? alias : Regex.Replace(noun, "(Preview|SearchItem|TreeInformation|WithOs)$", string.Empty) + "DTO";
            foreach (var request in new[] { noun + "SaveRequestDTO", noun + "Request" })
            {
                kin = KeptList(kin) == null && KeptList(request) != null ? request : kin;
            }
            var projected = Kept(kin).Select(item => Project(item, type, Regex.Replace(kin, "DTO$", string.Empty)));
            return noun.EndsWith("WithOs") ? projected.Select(item => { item["ReportedOsList"] = new JArray(); return item; }) : projected;
        }

        private IEnumerable<List<JToken>> KeptOfNouns(IEnumerable<string> nouns)
        {
            foreach (var noun in nouns.Where(n => n.Length > 0))
            {
                var singular = Regex.Replace(noun, "(?<=[a-z])s$", string.Empty);
                // Compared whatever the case (AssetManagementSnmpDetail: AssetManagementSNMPDetailDTO).
                var named = _store.Where(s => Noun(s.Key).Equals(noun, StringComparison.OrdinalIgnoreCase)
                    || Noun(s.Key).Equals(singular, StringComparison.OrdinalIgnoreCase)
                    || Aliases.TryGetValue(noun, out var alias) && s.Key == alias).ToList();
                foreach (var kept in named.Count > 0 ? named : _store.Where(s => Noun(s.Key).EndsWith(noun, StringComparison.OrdinalIgnoreCase)
                    || Noun(s.Key).EndsWith(singular, StringComparison.OrdinalIgnoreCase)))
                {
                    yield return kept.Value;
                }
            }
        }

        /// <summary>
        /// The rights catalogue: all of it, or the rights granted to the groups asked for (...FromGroup) or
        /// to the groups of the user asked for (the signed-in user when the request names none).
        /// </summary>
        private IEnumerable<JToken> Rights(Call call, HashSet<long> ids)
        {
            if (call.Method.Contains("All"))
            {
                return _rights;
            }

            var groups = call.Method.Contains("Group")
                ? ids
                : new HashSet<long>(Kept("AssignAppUserToGroupRequest")
                    .Where(a => (ids.Count == 0 ? SignedInUserI3D : ids.First()) == (long)a["AppUserI3D"])
                    .Select(a => (long)a["GroupI3D"]));
            var granted = new HashSet<long>(Kept("AssignGroupToRightRequest").Where(a => groups.Contains((long)a["AppGroupI3D"])).Select(a => (long)a["AppRightI3D"]));
            return _rights.Where(right => granted.Contains((long)right["I3D"]));
        }

        /// <summary>
        /// Keeps a group–right or user–group assignment (AssignGroupToRight, AssignAppUserToGroup) with an I3D of its own,
        /// by which the rights administration removes it (RemoveRightAssignments, RemoveMembersFromGroups).
        /// </summary>
        private JObject Assign(Call call)
        {
            foreach (var (type, value) in call.Payload())
            {
                Keep(type, new JObject((JObject)value) { ["I3D"] = 0 });
            }

            return Response(StatusCode.OK, null);
        }

        /// <summary>
        /// Keeps and answers a new account (CreateNewAccount) with one address and one contact, each the default
        /// and its own old reference (by which web accounts name them), and an account type of the kind asked for
        /// with a customer number: the account's I3D, as the customer administration takes a listed customer's
        /// I3D and its number for each other.
        /// </summary>
        private JObject CreateNewAccount(Call call)
        {
            var address = ++_lastId;
            var contact = ++_lastId;
            var account = new JObject
            {
                ["I3D"] = ++_lastId,
                ["Addresses"] = new JArray(new JObject
                {
                    ["I3D"] = address,
                    ["OldReferenceI3D"] = address,
                    ["IsDefault"] = true,
                    ["Contacts"] = new JArray(new JObject { ["I3D"] = contact, ["OldReferenceI3D"] = contact, ["AccountAddressI3D"] = address, ["IsDefault"] = true })
                })
            };
            account["AccountTypes"] = new JArray(new JObject
            {
                ["AccountType"] = new JObject { ["Kind"] = call.Arguments.SelectToken("$..DefaultAccountType") },
                ["CustomerData"] = new JObject { ["Number"] = account["I3D"] }
            });
            return Response(StatusCode.OK, null, Keep("AccountDTO", account));
        }

        private static JToken CustomerNumber(JToken account) => account.SelectTokens("AccountTypes[*].CustomerData.Number").FirstOrDefault();

        /// <summary>
        /// The item with what it carries from another kept item: an account search item the customer number of its
        /// account, a web account the account and customer number of the account whose address it was saved with
        /// (its AddressI3D names the address's OldReferenceI3D).
        /// </summary>
        private JToken Linked(JToken item, string typeName)
        {
            var account = typeName == "AccountSearchItemDTO" ? KeptItem("AccountDTO", item["I3D"])
                : typeName == "WebAccountDTO" && (long?)item["AddressI3D"] > 0 ? Kept("AccountDTO")
                    .FirstOrDefault(kept => kept.SelectTokens("Addresses[*].OldReferenceI3D").Any(id => JToken.DeepEquals(id, item["AddressI3D"])))
                : null;
            if (account == null)
            {
                return item;
            }

            var linked = item.DeepClone();
            if (typeName == "WebAccountDTO")
            {
                linked["AccountI3D"] = account["I3D"];
                linked["CustomerI3D"] = CustomerNumber(account);
            }
            else
            {
                linked["CustomerNumber"] = CustomerNumber(account);
            }

            return linked;
        }

        /// <summary>
        /// What a read answers beside the kept items of its type: the group–right assignments
        /// (AppGroupRightAssignmentDTO) from those AssignGroupToRight keeps, customers and customer previews (the
        /// customer dashboard, the inventory tree's customer search) from the accounts with a customer number, by that
        /// number and the account's name, active (Status 1: the customer administration deletes the accounts of
        /// customers it removes), the folder short list from the kept folder records, read by the customer and
        /// share root they carry, each with the nearest kept folder above it on its device that has permissions of its
        /// own (ParentI3DWithPermissions: its permissions apply to a folder that has none of its own), the folder
        /// permissions from the kept folder records' FolderPermissions, each with its folder's I3D (FolderI3D), folder
        /// by folder, the applications' short list (AssetManagementApplicationLiteDTO) from the kept applications, each
        /// name and publisher once.
        /// </summary>
        private IEnumerable<JToken> Derived(string typeName)
        {
            if (typeName == "AppGroupRightAssignmentDTO")
            {
                return Kept("AssignGroupToRightRequest")
                    .Select(assignment => new JObject { ["I3D"] = assignment["I3D"], ["GroupI3D"] = assignment["AppGroupI3D"],
                        ["RightI3D"] = assignment["AppRightI3D"] });
            }

            if (typeName == "AssetManagementFolderInformationShortDTO")
            {
                var folders = Kept("AssetManagementFolderInformationDTO").ToList();
                return folders.Select(folder =>
                {
                    var parent = folders.Where(above => above != folder && (bool?)above["PermissionsNotEqualToParent"] == true
                            && JToken.DeepEquals(above["DeviceI3D"], folder["DeviceI3D"])
                            && above["FolderPath"]?.Type == JTokenType.String
                            && ((string)folder["FolderPath"] ?? string.Empty)
                                .StartsWith(((string)above["FolderPath"]).TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(above => ((string)above["FolderPath"]).Length).FirstOrDefault();
                    var shortFolder = folder.DeepClone();
                    shortFolder["ParentI3DWithPermissions"] = parent?["I3D"];
                    return shortFolder;
                });
            }

            if (typeName == "AssetManagementFolderPermissionDTO")
            {
                return Kept("AssetManagementFolderInformationDTO").SelectMany(folder => (folder["FolderPermissions"] as JArray ?? new JArray())
                    .Select(permission => new JObject((JObject)permission) { ["FolderI3D"] = folder["I3D"] }));
            }

            if (typeName == "AssetManagementApplicationLiteDTO")
            {
                return Kept("AssetManagementApplicationDTO")
                    .Select(application => new JObject { ["DisplayName"] = application["DisplayName"], ["Publisher"] = application["Publisher"] })
                    .Distinct(JToken.EqualityComparer);
            }

            return typeName == "CustomerPreviewDTO" || typeName == "CustomerDTO"
                ? Kept("AccountDTO").Where(account => CustomerNumber(account) != null)
                    .Select(account => new JObject { ["I3D"] = CustomerNumber(account), ["Name"] = (string)account["Name"] ?? string.Empty, ["Status"] = 1 })
                : Enumerable.Empty<JToken>();
        }

        /// <summary>
        /// The narrowing the administration's and the job reads ask for beside their filter fields: the account search to the
        /// accounts it names (AccountI3DList) and, asked for customers (AccountType Customer), to those with a customer
        /// number, the active and inactive employees by State (1, 2; an employee or preview read asking OnlyActive: 1),
        /// the logged-in employee to the signed-in user, sites without those marked IsDeleted unless
        /// deleted ones are asked for (ShowDeleted), accounts without their inactive contacts where only active ones
        /// are asked for (AddressContactIsActive), jobs without the deactivated ones where only activated ones are
        /// asked for (OnlyActivatedJobs), the Bitdefender companies listed (GetBitdefenderCompanys) to the
        /// customers' (with a CustomerI3D), without the partner's own, which the company view would clean up as none of GravityZone's customers,
        /// the activity feed to the entries created (CreatedAt) from its From to the end of its To day, where it sets them, and items
        /// without the disabled ones unless those are asked for (LoadDisabled): the screens delete a conditional assignment or cancel a
        /// G DATA account by saving it with IsDisabled; the update history to its ExecutionTime from FromDateTime to ToDateTime, where
        /// the filter sets them.
        /// </summary>
        private static List<JToken> Narrowed(Call call, string typeName, List<JToken> items)
        {
            var accounts = typeName == "AccountSearchItemDTO" ? call.Arguments.SelectTokens("$..AccountI3DList[*]").ToList() : new List<JToken>();
            var customers = typeName == "AccountSearchItemDTO" && call.Arguments.SelectTokens("$..AccountType")
                .Any(type => type.Type == JTokenType.Integer && (int)type == (int)Bradefen.Interfaces.Accounts.AccountType.Customer);
            var state = Regex.IsMatch(call.Method, "^Get(All)?ActiveEmployees$") || Regex.IsMatch(typeName, "^Employee(Preview)?DTO$") && call.Asks("OnlyActive") ? 1
                : call.Method == "GetAllInactiveEmployees" ? 2 : 0;
            var signedIn = call.Method.StartsWith("GetLoggedIn");
            var withDeleted = typeName != "CustomerSiteDTO" || call.Asks("ShowDeleted");
            var withPartner = call.Method != "GetBitdefenderCompanys";
            var activatedOnly = call.Asks("OnlyActivatedJobs");
            var withDisabled = call.Asks("LoadDisabled");
            // The dates the request sets under these names (one left at its default sets none).
            List<JToken> Dates(params string[] names) => names.SelectMany(name => call.Arguments.SelectTokens("$.." + name))
                .Where(date => date.Type == JTokenType.Date && (DateTime)date != default(DateTime)).ToList();
            var executed = typeName != "WindowsUpdateHistoryDTO" ? new List<JToken>() : Dates("FromDateTime", "ToDateTime");
            var dates = typeName != "MonActivityFeedDTO" ? new List<JToken>() : Dates("From", "To");
            if (call.Asks("AddressContactIsActive"))
            {
                items = items.Select(item => item.DeepClone()).ToList();
                items.SelectMany(item => item.SelectTokens("Addresses[*].Contacts[?(@.IsActive == false)]")).ToList().ForEach(contact => contact.Remove());
            }

            return items.Where(item => (accounts.Count == 0 || accounts.Any(id => JToken.DeepEquals(id, item["I3D"])))
                && (!customers || item["CustomerNumber"]?.Type == JTokenType.Integer)
                && (state == 0 || (int?)item["State"] == state)
                && (!signedIn || (int?)item["I3D"] == SignedInUserI3D)
                && executed.All(date => ((JProperty)date.Parent).Name == "FromDateTime"
                    ? (DateTime?)item["ExecutionTime"] >= (DateTime)date : (DateTime?)item["ExecutionTime"] <= (DateTime)date)
                && (withDeleted || (bool?)item["IsDeleted"] != true)
                && (withPartner || (int?)item["CustomerI3D"] > 0)
                && (!activatedOnly || (bool?)item["IsDeactivated"] != true)
                && dates.All(date => ((JProperty)date.Parent).Name == "From"
                    ? (DateTime?)item["CreatedAt"] >= (DateTime)date : (DateTime?)item["CreatedAt"] < ((DateTime)date).Date.AddDays(1))
                && (withDisabled || (bool?)item["IsDisabled"] != true)).ToList();
        }

        /// <summary>
        /// The SNMP OID library's vendors read WithDevices (SnmpSettingsViewModel.ReloadData): each with the kept devices that name
        /// it (MonSNMPOidVendorI3D) as its MonSNMPOidDevices, each of those with the kept settings that name it (MonSNMPOidDeviceI3D)
        /// as its MonSNMPOidSettings; any other read's items as they are.
        /// </summary>
        private List<JToken> WithDevices(Call call, string typeName, List<JToken> items)
        {
            if (typeName != "MonSNMPOidVendorDTO" || !call.Asks("WithDevices"))
            {
                return items;
            }

            JArray Naming(JToken parent, string type, string field) => new JArray(Kept(type).Where(kept => JToken.DeepEquals(kept[field], parent["I3D"]))
                .Select(kept => kept.DeepClone()));
            return items.Select(item =>
            {
                var vendor = item.DeepClone();
                vendor["MonSNMPOidDevices"] = Naming(vendor, "MonSNMPOidDeviceDTO", "MonSNMPOidVendorI3D");
                foreach (var device in vendor["MonSNMPOidDevices"])
                {
                    device["MonSNMPOidSettings"] = Naming(device, "MonSNMPOidSettingDTO", "MonSNMPOidDeviceI3D");
                }

                return vendor;
            }).ToList();
        }

        /// <summary>
        /// Keeps a plain value sent beside a call's data (Request.ExtendedParameters) or as its data (SetReqObject:
        /// Request&lt;string&gt;) by its call's noun without Is (SaveOrUpdateBradefenCustomerSyncIsEnabled and
        /// GetIsBradefenCustomerSyncEnabled name the same), and answers a read of a plain value with the one kept
        /// for its noun; null for any other call.
        /// </summary>
        private JObject PlainValue(Call call)
        {
            var noun = Regex.Replace(call.Method.Substring(Math.Max(call.VerbAt, 0) + call.VerbWord.Length), "Is(?=[A-Z])", string.Empty);
            var request = call.Arguments.FirstOrDefault() as JObject;
            var type = call.Types.FirstOrDefault();
            var data = type?.IsGenericType == true && type.GetGenericTypeDefinition() == typeof(Request<>) && IsSimple(type.GetGenericArguments()[0]) ? request?["Data"] : null;
            var value = (request?["ExtendedParameters"] as JArray)?.FirstOrDefault() ?? data;
            if (noun.Length > 0 && call.Verb == "Save" && value != null)
            {
                _values[noun] = value;
            }
            else if (noun.Length > 0 && call.Verb == "Get" && call.Answered != null && IsSimple(call.Answered) && _values.TryGetValue(noun, out var kept))
            {
                return Response(StatusCode.OK, null, kept);
            }

            return null;
        }

        private void Seed()
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.json")));
            foreach (var kept in data.Properties())
            {
                _store[kept.Name] = kept.Value.ToList();
            }

            _rights.AddRange(_store["AppRightPreviewDTO"]);
            _store.Remove("AppRightPreviewDTO");
            var user = new JObject { ["I3D"] = SignedInUserI3D, ["Name"] = _userName, ["LastName"] = _userName, ["FullName"] = _userName, ["DisplayText"] = _userName,
                ["ShortSign"] = _userName, ["EmployeeI3D"] = SignedInUserI3D, ["Status"] = 1, ["State"] = 1 };
            foreach (var type in new[] { "AppUserDTO", "EmployeeDTO", "LoggedInUserInformationDTO" })
            {
                _store[type] = new List<JToken> { user.DeepClone() };
            }
        }

        /// <summary>
        /// The item in the form of another type: the properties that type has, by the same name or by the
        /// kin's noun before it (AccountName from an account's Name).
        /// </summary>
        private static JObject Project(JToken item, Type type, string noun)
        {
            var projected = new JObject();
            foreach (var property in type.GetProperties().Where(p => p.CanWrite))
            {
                var value = item[property.Name] ?? (noun != null && property.Name.StartsWith(noun) ? item[property.Name.Substring(noun.Length)] : null)
                    ?? (OtherNames.TryGetValue(property.Name, out var other) ? item[other] : null);
                try
                {
                    if (value != null && value.Type != JTokenType.Null && value.ToObject(property.PropertyType) != null)
                    {
                        projected[property.Name] = value;
                    }
                }
                catch (Exception)
                {
                    // a property of the same name and another type is left out
                }
            }

            return projected;
        }

        /// <summary>
        /// The answer with the items in the form the method returns: Response&lt;T&gt;, Response&lt;List&lt;T&gt;&gt;,
        /// a page (PagingList&lt;T&gt;, page and response DTOs with a Result list) or CommandResponse&lt;page&gt;. A page
        /// the request names (Page, from 1, and EntriesPerPage; Skip and Take) holds those items of it, with all of them
        /// as its Count and its whole pages as its PageCount (the event log's and a check's results, whose readers take it
        /// as the last page: a partial last page too).
        /// </summary>
        private static JObject Shaped(Call call, IList<JToken> items)
        {
            var count = items.Count;
            var size = call.Page == null ? null : call.Arguments.SelectTokens("$..EntriesPerPage").Concat(call.Arguments.SelectTokens("$..Take"))
                .FirstOrDefault(n => n.Type == JTokenType.Integer && (long)n > 0);
            if (size != null)
            {
                var request = size.Parent.Parent;
                var skip = request["Page"] != null ? ((long)request["Page"] - 1) * (long)size : (long)request["Skip"];
                items = items.Skip((int)Math.Min(skip, int.MaxValue)).Take((int)size).ToList();
            }

            JToken result = new JArray(call.Wrapper == null ? items : items.Select(item => new JObject { ["Result"] = item }));
            if (call.Page != null)
            {
                result = new JObject { ["Result"] = result };
                if (call.Page.GetProperty("Count") != null)
                {
                    result["Count"] = count;
                }

                if (call.Page.GetProperty("PageCount") != null)
                {
                    var partial = call.TypeNames.Any(n => n == "AssetManagementEventlogPagingFilter" || n == "MonCheckDeviceResultPagingRequest");
                    result["PageCount"] = size == null ? 1 : (int)((count + (partial ? (long)size - 1 : 0)) / (long)size);
                }
            }

            if (call.IsCommand)
            {
                var command = Response(StatusCode.OK, null);
                command["Result"] = result;
                return command;
            }

            var answer = Response(StatusCode.OK, null);
            answer["Result"] = call.Page != null || call.IsList ? new JArray(result) : result;
            return answer;
        }

        private static bool IsSimple(Type type) => !type.IsClass || type == typeof(string) || type.IsArray;

        private static string Noun(string typeName) => Regex.Replace(typeName, "(DTO|Dto|Filter|Request|Container)$", string.Empty);

        /// <summary>
        /// Whether an id field names the type or object given by how its name ends (UnitI3D: AssetManagementOrgUnit, RuleI3D: DeploymentRuleDTO).
        /// </summary>
        private static bool OwnIdName(string field, string typeName) => field.Length > 3 && field.EndsWith("I3D") && Noun(typeName).EndsWith(field.Substring(0, field.Length - 3));

        private static string IdNameOf(JToken item)
        {
            return item is JObject obj ? IdNames.FirstOrDefault(name => obj[name]?.Type == JTokenType.Integer || obj[name]?.Type == JTokenType.Null && name == "I3D") : null;
        }

        private static JObject Response(StatusCode status, string message, params JToken[] result)
        {
            return Response(status, message, 0, result);
        }

        private static JObject Response(StatusCode status, string message, int code, params JToken[] result)
        {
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

        /// <summary>
        /// One call: its method on IBradefenRestService (where it has one), its verb, its arguments with
        /// their types and the type of what it answers.
        /// </summary>
        private sealed class Call
        {
            public Call(JObject message)
            {
                Method = (string)message["Method"] ?? string.Empty;
                Arguments = message["Arguments"] as JArray ?? new JArray();
                ResultType = (string)message["ResultType"];
                var dataTypes = message["DataTypes"] as JArray ?? new JArray();
                var signature = typeof(IBradefenRestService).GetMethods()
                    .Where(m => m.Name == Method && m.GetParameters().Length <= Arguments.Count && !m.ContainsGenericParameters)
                    .OrderByDescending(m => m.GetParameters().Select((p, i) => Fits(p, Arguments[i], (string)dataTypes.ElementAtOrDefault(i))).Count(fits => fits))
                    .FirstOrDefault();
                var parameters = signature?.GetParameters() ?? new ParameterInfo[0];
                Types = Arguments.Select((_, i) => i < parameters.Length ? parameters[i].ParameterType : TypeNamed((string)dataTypes.ElementAtOrDefault(i))).ToList();
                TypeNames = Arguments.Select((_, i) => DataType(Types[i])?.Name ?? (string)dataTypes.ElementAtOrDefault(i)).ToList();

                var answer = signature?.ReturnType.GetGenericArguments().FirstOrDefault();
                IsCommand = answer?.IsGenericType == true && answer.GetGenericTypeDefinition() == typeof(CommandResponse<>);
                if (answer?.IsGenericType == true)
                {
                    Answered = Nullable.GetUnderlyingType(answer.GetGenericArguments()[0]) ?? answer.GetGenericArguments()[0];
                }
                else if (signature == null && message["ResultType"]?.Type == JTokenType.String)
                {
                    Answered = TypeNamed((string)message["ResultType"]);
                }

                if (Answered?.IsGenericType == true && Answered.GetGenericArguments().Length == 1)
                {
                    // Response<List<T>>, Response<IList<T>>, Response<PagingList<T>>; Response<ResultDTO<T>>: each T in the Result of its own.
                    var result = Answered.GetProperty("Result")?.PropertyType;
                    Page = result?.IsGenericType == true ? Answered : null;
                    Wrapper = result != null && Page == null ? Answered : null;
                    IsList = result == null;
                    Answered = Answered.GetGenericArguments()[0];
                }
                else if (Answered?.GetProperty("Result")?.PropertyType is Type list && list.IsGenericType)
                {
                    // A page DTO (AccountSearchItemDTOPagingDTO: its Result list and Count) or a response DTO (AssetManagementCommentResponseDTO: its Result list).
                    Page = Answered;
                    Answered = list.GetGenericArguments()[0];
                }

                var verb = Verbs.Match(Method);
                VerbAt = verb.Success ? verb.Index : -1;
                VerbWord = verb.Value;
                Verb = !verb.Success ? (TypeNames.Any(n => n != null && n.EndsWith("Filter")) ? "Get" : null)
                    : Regex.IsMatch(verb.Value, "^(Get|Load|Search|Fetch)$") ? "Get"
                    : Regex.IsMatch(verb.Value, "^(Delete|Remove)$") ? "Delete"
                    : "Save";
            }

            public string Method { get; }

            public JArray Arguments { get; }

            public List<Type> Types { get; }

            public List<string> TypeNames { get; }

            /// <summary>
            /// Save, Get or Delete; null for a call that is none of them.
            /// </summary>
            public string Verb { get; }

            public int VerbAt { get; }

            public string VerbWord { get; }

            /// <summary>
            /// The item type of the answer (T of Response&lt;T&gt;, of its list or page); null for a plain Response.
            /// </summary>
            public Type Answered { get; }

            public bool IsList { get; }

            /// <summary>
            /// The name of the answer's type as the client sends it, also of a type the contracts do not hold
            /// (GetActiveDirectorySettings&lt;T&gt;: 015's ActiveDirectorySettings).
            /// </summary>
            public string ResultType { get; }

            public Type Page { get; }

            /// <summary>
            /// The type that holds each item answered in its Result (ResultDTO&lt;T&gt; of SaveAssetManagementMemoryArrays); null for the others.
            /// </summary>
            public Type Wrapper { get; }

            public bool IsCommand { get; }

            /// <summary>
            /// Whether the request sets the flag of that name (ShowDeleted, OnlyActivatedJobs) to true, wherever it carries it.
            /// </summary>
            public bool Asks(string flag) => Arguments.SelectTokens("$.." + flag).Any(value => (bool?)value == true);

            /// <summary>
            /// The items the call carries, with the name of the type each is kept under.
            /// </summary>
            public IEnumerable<(string Type, JToken Value)> Payload()
            {
                return Arguments.SelectMany((argument, i) => Items(Types[i], TypeNames[i], argument));
            }

            private IEnumerable<(string Type, JToken Value)> Items(Type type, string typeName, JToken value)
            {
                if (value == null || value.Type == JTokenType.Null)
                {
                    yield break;
                }

                if (type?.IsGenericType == true && type.GetGenericTypeDefinition() == typeof(Request<>))
                {
                    type = type.GetGenericArguments()[0];
                    value = value["Data"];
                    typeName = type.Name;
                }
                else if (type == null && value is JObject request && request.Property("PayLoad") != null)
                {
                    // A request sent to a method the interface does not name: its data.
                    value = request["Data"] ?? request["PayLoad"];
                }
                else if (type == typeof(Request))
                {
                    // A plain request carries its data as PayLoad: the type the call answers, where that is an item.
                    type = Answered != null && !IsSimple(Answered) ? Answered : null;
                    value = value["PayLoad"];
                    typeName = type?.Name;
                }

                if (value is JArray array)
                {
                    var itemType = type?.IsArray == true ? type.GetElementType() : type?.IsGenericType == true ? type.GetGenericArguments()[0] : type;
                    foreach (var item in array.SelectMany(item => Items(itemType, itemType?.Name ?? typeName, item)))
                    {
                        yield return item;
                    }

                    yield break;
                }

                if (!(value is JObject) || typeName == null)
                {
                    yield break;
                }

                var parts = type == null || type.Name.EndsWith("DTO") || IdNames.Any(n => type.GetProperty(n) != null && type.GetProperty(n).DeclaringType != typeof(Request))
                    ? new PropertyInfo[0]
                    : type.GetProperties().Where(IsPart).ToArray();
                if (parts.Length == 0)
                {
                    yield return (typeName, value);
                    yield break;
                }

                // A request class: the items are in its properties (SaveOrUpdateDriverDepotDriverRequest.Driver); without any, it is the item.
                // The one of the type the call answers comes first: the others are its parts, kept with its I3D once it is kept.
                var parent = parts.FirstOrDefault(part => PartType(part).Name == Answered?.Name);
                var none = true;
                foreach (var part in parts.OrderBy(part => part != parent))
                {
                    foreach (var item in Items(PartType(part), PartType(part).Name, value[part.Name]))
                    {
                        none = false;
                        yield return part == parent || parent == null ? item : (item.Type, Adopted(item.Type, item.Value, value[parent.Name]));
                    }

                    var partType = PartType(part).IsGenericType ? PartType(part).GetGenericArguments()[0] : PartType(part);
                    if (part != parent && parent != null && value[part.Name] is JArray sent && sent.Count == 0 && partType.GetConstructor(Type.EmptyTypes) != null)
                    {
                        // An empty list is the parent's whole list too (a check bundle cut to no check): a blank part notes it in Adoptions.
                        Adopted(partType.Name, JObject.FromObject(Activator.CreateInstance(partType)), value[parent.Name]);
                    }
                }

                if (none)
                {
                    yield return (typeName, value);
                }
            }

            /// <summary>
            /// The type a property of a request class keeps its items as: its own, or for an untyped one the type the call
            /// answers where named so (SaveMonCheckBundleRequest.CheckBundle), else the type named after that one and the
            /// property (CheckAssignments: MonCheckBundleToCheckAssignmentDTO).
            /// </summary>
            private Type PartType(PropertyInfo property)
            {
                if (property.PropertyType != typeof(object) || Answered == null)
                {
                    return property.PropertyType == typeof(object) ? null : property.PropertyType;
                }

                return Answered.Name.Contains(property.Name) ? Answered : TypeNamed(Noun(Answered.Name) + "To" + Regex.Replace(property.Name, "s$", string.Empty) + "DTO");
            }

            /// <summary>
            /// The parts that name their parent: their type, the field naming it and its I3D.
            /// </summary>
            public List<(string Type, string Field, JToken Parent)> Adoptions { get; } = new List<(string, string, JToken)>();

            /// <summary>
            /// A part of a saved parent (a bundle's check assignments, a job's rules) naming the parent by its I3D where it
            /// was sent without one: in Parent...I3D or in the I3D named as the parent's type ends (BundleI3D of a MonCheckBundle),
            /// noted in Adoptions.
            /// </summary>
            private JToken Adopted(string type, JToken part, JToken parent)
            {
                foreach (var field in (part as JObject)?.Properties().Where(f => f.Value.Type == JTokenType.Integer
                    && (Regex.IsMatch(f.Name, "^Parent[A-Za-z]*I3D$") || OwnIdName(f.Name, Answered.Name))).ToList() ?? new List<JProperty>())
                {
                    field.Value = (long)field.Value == 0 ? parent?["I3D"]?.DeepClone() ?? field.Value : field.Value;
                    Adoptions.Add((type, field.Name, field.Value));
                }

                return part;
            }

            /// <summary>
            /// Whether a property of a request class holds items: an object or list of the contracts' classes,
            /// or an untyped one named as the type the call answers (SaveMonCheckBundleRequest.CheckBundle) or as a part
            /// {Noun}To{Property}DTO of it (CheckAssignments: MonCheckBundleToCheckAssignmentDTO).
            /// </summary>
            private bool IsPart(PropertyInfo property)
            {
                var type = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType;
                return property.DeclaringType == typeof(Request) ? false
                    : type == typeof(object)
                    ? property.PropertyType == typeof(object) && PartType(property) != null
                    : type.Assembly == Contracts && type.IsClass && type != typeof(Request);
            }

            /// <summary>
            /// What a read or delete names: the ids it carries (Request.Id, ints as data or beside it, Value(s),
            /// Id(s), I3D, DeleteKeys of its data), the request's CustomerI3D and the other fields of its data (a plain
            /// request's PayLoad, else its own fields) with a value, a filter's I3Ds among them.
            /// </summary>
            public Criteria Criteria()
            {
                // An object PayLoad (a plain request's) is read as the filter type its result names (GDataWebContentControlWhitelistRequestFilter).
                var criteria = new Criteria(Answered == null ? null : TypeNamed(Noun(Answered.Name) + "Filter"));
                foreach (var (argument, i) in Arguments.Select((a, i) => (a, i)))
                {
                    var data = argument;
                    if (argument is JObject request && request.Property("PayLoad") != null)
                    {
                        criteria.AddIds(argument["Id"]);
                        criteria.Add(new JObject(request.Properties().Where(p => p.Name == "CustomerI3D")));
                        data = Types[i] == null || Types[i] == typeof(Request)
                            || Types[i].IsGenericType && Types[i].GetGenericTypeDefinition() == typeof(Request<>)
                            ? argument["Data"] ?? argument["PayLoad"]
                            : argument;
                        // A plain request without data names by its own fields (SqlInstanceId of an AssetManagementGetAllRequest).
                        data = Types[i] == typeof(Request) && data.Type == JTokenType.Null ? argument : data;
                    }

                    criteria.Add(data, Types[i] == typeof(Request) ? criteria.PayLoadType : DataType(Types[i]));
                }

                return criteria;
            }

            /// <summary>
            /// The nouns a delete names: its method's name without the verb, its By/From part and Async (of one item removed
            /// from several, the several: DeleteDeviceFromIssuesByFilter removes the device's issues), and its filter's type.
            /// </summary>
            public IEnumerable<string> Nouns()
            {
                // The noun after the verb (DocuBoardSNMPDeleteMonSNMPOidVendor), else before it (ServerRackDeleteMultiple).
                var rest = Method.Substring(Math.Max(VerbAt, 0) + VerbWord.Length);
                var several = Regex.Match(rest, "^[A-Z][A-Za-z]*[^s]From([A-Z][A-Za-z]*s)(By[A-Z].*)?$").Groups[1].Value;
                var after = several.Length > 0 ? several : Regex.Replace(rest, "((By|From|Multiple|For)([A-Z].*)?|Async)$", string.Empty);
                yield return after.Length == 0 && VerbAt > 0 ? Method.Substring(0, VerbAt) : after;
                foreach (var typeName in TypeNames.Where(n => n != null && n.EndsWith("Filter")))
                {
                    yield return Noun(typeName);
                }
            }

            private static bool Fits(ParameterInfo parameter, JToken argument, string dataType)
            {
                var isObject = argument.Type == JTokenType.Object || argument.Type == JTokenType.Null;
                var type = DataType(parameter.ParameterType);
                type = type?.IsGenericType == true ? type.GetGenericArguments()[0] : type?.IsArray == true ? type.GetElementType() : type;
                return isObject == (parameter.ParameterType.IsClass && parameter.ParameterType != typeof(string)) && (dataType == null || dataType == type?.Name);
            }

            /// <summary>
            /// The type of the data an argument of this type carries: T of a Request&lt;T&gt;, none for a plain Request.
            /// </summary>
            private static Type DataType(Type type)
            {
                return type == typeof(Request) ? null : type?.IsGenericType == true && type.GetGenericTypeDefinition() == typeof(Request<>) ? type.GetGenericArguments()[0] : type;
            }

            private static Type TypeNamed(string name)
            {
                return name == null ? null : SimpleTypes.TryGetValue(name, out var simple) ? simple : TypesByName.TryGetValue(name, out var type) ? type : null;
            }
        }

        /// <summary>
        /// The ids and field values a read or delete names, and whether a kept item is one of them.
        /// </summary>
        private sealed class Criteria
        {
            /// <summary>
            /// Fields that carry ids as such (a network-scan delete's DeleteKeys too); a filter's I3Ds is compared as a field, with the items' own I3D.
            /// </summary>
            private static readonly Regex IdField = new Regex("^(Values?|Ids?|I3D|IDs?|DeleteKeys)$");

            private readonly List<(string Name, List<JToken> Values)> _fields = new List<(string, List<JToken>)>();

            public Criteria(Type payLoadType = null)
            {
                PayLoadType = payLoadType;
            }

            public HashSet<long> Ids { get; } = new HashSet<long>();

            /// <summary>
            /// The type an object PayLoad is read as: the filter type the call's result names.
            /// </summary>
            public Type PayLoadType { get; }

            public bool IsEmpty => Ids.Count == 0 && _fields.Count == 0;

            /// <summary>
            /// Whether ids came as the data itself (an int or ints sent as the request's data or beside it).
            /// </summary>
            public bool IdsAsData { get; private set; }

            public void AddIds(JToken value)
            {
                foreach (var id in Flat(value).Where(v => v.Type == JTokenType.Integer && (long)v != 0))
                {
                    Ids.Add((long)id);
                }
            }

            /// <summary>
            /// Adds what the data names; a member of an enum type of the data's type counts at zero too (ParentObjectType =
            /// MonitoringCheckBundle) unless its zero is no value, Undefined or None (a DeviceType left unset), a flag of the update
            /// history's filter false too (the failed updates: IsSuccess) and its list empty too (DeviceI3Ds of a customer without
            /// devices: no entry), other members where they have a value.
            /// </summary>
            public void Add(JToken data, Type type = null, int depth = 0)
            {
                if (!(data is JObject fields))
                {
                    var count = Ids.Count;
                    AddIds(data);
                    IdsAsData |= Ids.Count > count;
                    return;
                }

                foreach (var field in fields.Properties().Where(f => f.Name != "Ticket"
                    && (HasValue(f.Value) || f.Value.Type == JTokenType.Integer && IsEnumValueAtZero(MemberType(type, f.Name))
                        || (f.Value.Type == JTokenType.Boolean || f.Value.Type == JTokenType.Array) && type?.Name == "WindowsUpdateHistoryFilter")))
                {
                    if (IdField.IsMatch(field.Name))
                    {
                        AddIds(field.Value);
                    }
                    else if (field.Value is JObject && depth == 0)
                    {
                        Add(field.Value, MemberType(type, field.Name) == typeof(object) ? PayLoadType : MemberType(type, field.Name), 1);
                    }
                    else if (field.Name.StartsWith("Without") && (fields.Property(field.Name.Substring(7)) ?? fields.Property(field.Name.Substring(7) + "I3D")) is JProperty unset)
                    {
                        // WithoutParentType: the items whose ParentType is not set (WithoutCustomerSite: CustomerSiteI3D).
                        _fields.Add((unset.Name, new List<JToken> { JValue.CreateNull() }));
                    }
                    else if (!(field.Value is JObject))
                    {
                        _fields.Add((field.Name, Flat(field.Value).ToList()));
                    }
                }
            }

            /// <summary>
            /// Whether the item is one the call names; null when nothing the call names applies to it.
            /// Ids are compared with the property the method names after By or From (ByCustomerI3D,
            /// FromCustomer, ByDevice; whatever its case: ByIisServerId, IISServerI3D; or by its OtherNames: ByVMHostId), else,
            /// sent as the data of a read, with a ...I3D property whose noun the method names
            /// (GetDeployablePackageVersions: DeployablePackageI3D; not in a delete, whose item's own name may hold a parent's noun:
            /// DeleteAssetManagementCustomerSiteCredentials), else with the item's own I3D, else with the ObjectI3D of what
            /// it is of (a device's rating); ids sent as the data of a read of several items (GetAll..., ...s, ...List; a
            /// delete's name the items themselves) or of items with neither name their parent: the item's first ...I3D, else
            /// its customer's. By or From an object the item holds is its I3D (FromCustomer: Customer.I3D).
            /// A field is compared with the item's property of its name, whatever its case (an id named after the item's own
            /// type with its I3D before
            /// an XId: DeviceI3Ds of a device; XI3Ds and XIdList with XI3D or XId, CustomerI3D
            /// with a customer's own I3D or the I3D of the customer it holds, a list XTypes with XType); ids match no item whose
            /// field its type declares is unset.
            /// </summary>
            public bool? Match(JToken item, string method, string typeName)
            {
                if (!(item is JObject obj))
                {
                    return null;
                }

                bool? match = null;
                if (Ids.Count > 0)
                {
                    var by = Regex.Match(method, "(?:By|From)([A-Z][A-Za-z0-9]*?)(I3Ds?|Ids?)?(Async)?$").Groups[1].Value;
                    var names = obj.Properties().Where(p => p.Value.Type == JTokenType.Integer || p.Value.Type == JTokenType.Null).Select(p => p.Name).ToList();
                    var isBy = by.Length > 0 && !Regex.IsMatch(by, "^(Filter|Multiple|I3D|I3d|Id)");
                    var isDelete = Regex.IsMatch(Verbs.Match(method).Value, "^(Delete|Remove)$");
                    var named = isBy
                        ? names.Where(n => n.Equals(by + "Id", StringComparison.OrdinalIgnoreCase)
                                || n.EndsWith(by + "I3D", StringComparison.OrdinalIgnoreCase) || OtherNames.TryGetValue(by + "I3D", out var other) && n == other)
                            .Concat(obj[by] is JObject ? new[] { by + ".I3D" } : new string[0]).ToList()
                        : names.Where(n => IdsAsData && !isDelete && n.Length > 3 && n.EndsWith("I3D") && method.Contains(n.Substring(0, n.Length - 3))).ToList();
                    if (named.Count == 0 && !isBy)
                    {
                        named = IdNames.Concat(new[] { "ObjectI3D" }).Where(n => obj[n]?.Type == JTokenType.Integer).Take(1).ToList();
                        var parent = names.Where(n => n.Length > 3 && n.EndsWith("I3D"))
                            .Concat(obj["Customer"] is JObject ? new[] { "Customer.I3D" } : new string[0]).Take(1).ToList();
                        var several = Regex.IsMatch(method, "^[A-Z][a-z]+All|(s|List)$") && !isDelete;
                        named = IdsAsData && parent.Count > 0 && (named.Count == 0 || several) ? parent : named;
                    }

                    match = named.Count == 0 ? (bool?)null : named.Any(n => obj.SelectToken(n)?.Type == JTokenType.Integer && Ids.Contains((long)obj.SelectToken(n)));
                }

                foreach (var (field, values) in _fields)
                {
                    // NotContains{X}s (NotContainsI3Ds): the items whose X is none of them.
                    var excluded = field.StartsWith("NotContains");
                    var name = excluded ? field.Substring("NotContains".Length) : field;
                    var singular = Regex.Replace(Regex.Replace(name, "(?<=I3D|Id)(s|List)$", string.Empty), "(?<=[a-z])Id$", "I3D");
                    // Members are looked up whatever their case (SqlServerId: SQLServerI3D).
                    var property = obj.Property(singular, StringComparison.OrdinalIgnoreCase)
                        ?? (typeName != null && OwnIdName(singular, typeName) ? obj.Property("I3D") : null)
                        ?? obj.Property(Regex.Replace(singular, "I3D$", "Id"), StringComparison.OrdinalIgnoreCase)
                        ?? obj.Properties().FirstOrDefault(p => p.Name.EndsWith(singular, StringComparison.OrdinalIgnoreCase) && singular.EndsWith("I3D"))
                        ?? (obj.GetValue(Regex.Replace(singular, "I3D$", string.Empty), StringComparison.OrdinalIgnoreCase) as JObject)?.Property("I3D")
                        ?? obj.Property(Regex.Replace(name, "(?<=[a-z])s$", string.Empty), StringComparison.OrdinalIgnoreCase)
                        ?? (OtherNames.TryGetValue(singular, out var other) ? obj.Property(other) : null);
                    if (property != null)
                    {
                        match = (match ?? true) && Flat(property.Value).Any(kept => values.Any(v => Same(kept, v))) != excluded;
                    }
                    else if (singular.EndsWith("I3D") && values.Any(v => v.Type == JTokenType.Integer) && typeName != null && TypesByName.TryGetValue(typeName, out var type)
                        && type.GetProperty(singular, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null)
                    {
                        // Ids do not match an item whose field is unset (left out of one read in another type's form: a device without a site).
                        match = false;
                    }
                }

                return match;
            }

            private static Type MemberType(Type type, string name) => type?.GetProperties().FirstOrDefault(p => p.Name == name)?.PropertyType;

            private static bool IsEnumValueAtZero(Type type)
            {
                type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
                return type?.IsEnum == true && !Regex.IsMatch(Enum.GetName(type, 0) ?? "None", "^(Undefined|None)$");
            }

            private static IEnumerable<JToken> Flat(JToken value) => value is JArray array ? array.Children() : value == null ? Enumerable.Empty<JToken>() : new[] { value };

            private static bool HasValue(JToken value)
            {
                switch (value.Type)
                {
                    case JTokenType.Null:
                        return false;
                    case JTokenType.Integer:
                    case JTokenType.Float:
                        return (double)value != 0;
                    case JTokenType.Boolean:
                        return (bool)value;
                    case JTokenType.String:
                        return (string)value != string.Empty && (string)value != Guid.Empty.ToString();
                    case JTokenType.Date:
                        return (DateTime)value != default(DateTime);
                    case JTokenType.Array:
                        return value.HasValues;
                    default:
                        return true;
                }
            }

            private static bool Same(JToken kept, JToken asked)
            {
                return kept.Type == JTokenType.String && asked.Type == JTokenType.String
                    ? string.Equals((string)kept, (string)asked, StringComparison.OrdinalIgnoreCase)
                    : JToken.DeepEquals(kept, asked)
                        || (kept.Type == JTokenType.Integer || kept.Type == JTokenType.Float) && asked.Type == kept.Type && (double)kept == (double)asked;
            }
        }
    }
}
