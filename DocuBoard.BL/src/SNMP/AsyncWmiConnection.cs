using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.Windows;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities.Inventory;
using DocuBoard.Inventory.Common.Application;
using DocuBoard.Inventory.Common.Dalrotia;
using DocuBoard.Inventory.Implementation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;

namespace DocuBoard.BL.SNMP
{
    /// <summary>
    /// WMI reads of one Windows device (this machine when the host is local) with a domain login:
    /// DNS name, local groups, event log, antivirus and installed software.
    /// </summary>
    public class AsyncWmiConnection
    {
        private readonly ManagementScopeHelper _scopeHelper;

        public AsyncWmiConnection(string domain, string username, string password, string hostOrIp)
        {
            _scopeHelper = new ManagementScopeHelper(domain, username, password, hostOrIp);
        }

        /// <summary>
        /// The ID the inventory gives this machine: the first four bytes of the MD5 of its lower-case
        /// name and model.
        /// </summary>
        public static int GenerateLocalWindowsDeviceId()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT Name, Model FROM Win32_ComputerSystem"))
            {
                ManagementBaseObject system = searcher.Get().Cast<ManagementBaseObject>().First();
                byte[] bytes = Encoding.UTF8.GetBytes((system["Name"] + "" + system["Model"]).ToLower());
                using (MD5 md5 = MD5.Create())
                {
                    return BitConverter.ToInt32(md5.ComputeHash(bytes), 0);
                }
            }
        }

        /// <summary>
        /// The fully qualified DNS name the device reports for itself (host name and domain).
        /// </summary>
        public async Task<Result<string>> GetDeviceDnsHostnameAsync(CancellationToken token)
        {
            Result<List<ManagementBaseObject>> systems = await QueryAsync("SELECT DNSHostName, Domain FROM Win32_ComputerSystem", token);
            if (systems.IsError)
            {
                return Result<string>.AsError(systems.Message);
            }

            ManagementBaseObject system = systems.Data.FirstOrDefault();
            if (system == null)
            {
                return Result<string>.AsError("The device reports no computer system.");
            }

            string domain = system["Domain"] as string;
            return Result<string>.AsSuccess(string.IsNullOrWhiteSpace(domain) ? system["DNSHostName"] as string : system["DNSHostName"] + "." + domain);
        }

        /// <summary>
        /// The device's local groups and, per group, its members (Sid of the group in LocalGroupSid).
        /// </summary>
        public async Task<Result<Tuple<List<AssetManagementLocalGroupDTO>, List<AssetManagementLocalGroupAssignedDTO>>>> GetDeviceLocalGroupsAsync(CancellationToken token, IProgress<string> progress)
        {
            Result<List<ManagementBaseObject>> groups = await QueryAsync("SELECT Name, Domain, SID FROM Win32_Group WHERE LocalAccount = True", token);
            if (groups.IsError)
            {
                return Result<Tuple<List<AssetManagementLocalGroupDTO>, List<AssetManagementLocalGroupAssignedDTO>>>.AsError(groups.Message);
            }

            var localGroups = new List<AssetManagementLocalGroupDTO>();
            var assignments = new List<AssetManagementLocalGroupAssignedDTO>();
            foreach (ManagementBaseObject group in groups.Data)
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                string name = group["Name"] as string;
                string sid = group["SID"] as string;
                progress?.Report(name);
                localGroups.Add(new AssetManagementLocalGroupDTO(null) { Name = name, Sid = sid });

                Result<List<ManagementBaseObject>> members = await QueryAsync($"ASSOCIATORS OF {{Win32_Group.Domain='{group["Domain"]}',Name='{name}'}} WHERE AssocClass = Win32_GroupUser Role = GroupComponent", token);
                if (members.IsError)
                {
                    return Result<Tuple<List<AssetManagementLocalGroupDTO>, List<AssetManagementLocalGroupAssignedDTO>>>.AsError(members.Message);
                }

                foreach (ManagementBaseObject member in members.Data)
                {
                    bool isGroup = (string)member["__CLASS"] == "Win32_Group";
                    bool isLocal = member["LocalAccount"] as bool? == true;
                    assignments.Add(new AssetManagementLocalGroupAssignedDTO(null)
                    {
                        Sid = member["SID"] as string,
                        LocalGroupSid = sid,
                        Type = isGroup
                            ? (isLocal ? LocalGroupAssigneType.Group : LocalGroupAssigneType.AdGroup)
                            : (isLocal ? LocalGroupAssigneType.User : LocalGroupAssigneType.ForeignUser)
                    });
                }
            }

            return Result<Tuple<List<AssetManagementLocalGroupDTO>, List<AssetManagementLocalGroupAssignedDTO>>>.AsSuccess(Tuple.Create(localGroups, assignments));
        }

        /// <summary>
        /// The event log entries written after the given date, in batches.
        /// </summary>
        public async Task<IEnumerable<List<AssetManagementEventlogDTO>>> GetEvents(DateTime? lastInventoryDate)
        {
            bool isLocal = await _scopeHelper.IsLocal();
            var options = new ConnectionOptions { Impersonation = ImpersonationLevel.Impersonate, EnablePrivileges = true };
            if (!isLocal && !string.IsNullOrEmpty(_scopeHelper.Username))
            {
                options.Username = string.IsNullOrEmpty(_scopeHelper.Domain) ? _scopeHelper.Username : $@"{_scopeHelper.Domain}\{_scopeHelper.Username}";
                options.Password = _scopeHelper.Password;
            }

            return EventlogHelper.GetEventlog(isLocal, _scopeHelper.Ip, lastInventoryDate, options);
        }

        public Task<Result<AntivirusInventoryData>> FullAntivirusInventory(CancellationToken token, bool onlyInformations, bool dalrotiaDashboard, int? customerI3D)
        {
            return new DalrotiaDeviceInformationHelper(new InventoryLogger(), BradefenLocalization.Instance)
                .FullAntivirusInventory(_scopeHelper, token, onlyInformations, dalrotiaDashboard, customerI3D);
        }

        /// <summary>
        /// The software the device's registry lists as installed.
        /// </summary>
        public Result<AssetManagementApplicationDTO[]> GetInstalledSoftware()
        {
            try
            {
                bool isLocal = _scopeHelper.IsLocal().GetAwaiter().GetResult();
                var helper = new InstalledApplicationHelper(_scopeHelper.Domain, _scopeHelper.Username, _scopeHelper.Password, new InventoryLogger(), isLocal);
                return Result<AssetManagementApplicationDTO[]>.AsSuccess(helper.GetInstalledSoftwareByRegistry(_scopeHelper.Ip, new ApplicationFilter(), CancellationToken.None).ToArray());
            }
            catch (Exception ex)
            {
                return Result<AssetManagementApplicationDTO[]>.FromException(ex);
            }
        }

        private async Task<Result<List<ManagementBaseObject>>> QueryAsync(string query, CancellationToken token)
        {
            Result<ManagementScope> scope = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("cimv2");
            if (scope.IsError)
            {
                return Result<List<ManagementBaseObject>>.AsError(scope.Message);
            }

            try
            {
                return await Task.Run(() =>
                {
                    using (var searcher = new ManagementObjectSearcher(scope.Data, new ObjectQuery(query)))
                    {
                        return Result<List<ManagementBaseObject>>.AsSuccess(searcher.Get().Cast<ManagementBaseObject>().ToList());
                    }
                }, token);
            }
            catch (Exception ex)
            {
                return Result<List<ManagementBaseObject>>.FromException(ex);
            }
        }
    }
}
