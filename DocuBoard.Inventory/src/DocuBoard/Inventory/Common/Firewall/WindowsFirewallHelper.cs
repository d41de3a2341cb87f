/*
 * Reads the Windows Firewall "EnableFirewall" flag for the private, public and domain profiles
 * from a machine's registry and returns them as a result list. The constructor stores the
 * connection settings, which GetRemoteFirewallStatus passes to a single RegistryHelper shared by
 * the profile reads. Profiles without a value are dropped, and any exception is logged and
 * returned as a failed result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;

namespace DocuBoard.Inventory.Common.Firewall
{
    public class WindowsFirewallHelper
    {
        private readonly string _domainName;
        private readonly string _username;
        private readonly string _password;
        private readonly IInventoryLogger _logger;
        private readonly IBradefenLocalization _localization;
        private readonly bool _isLocal;
        /// <summary>
        /// isLocal defaults to false and is handed unchanged to each RegistryHelper created here.
        /// </summary>
        public WindowsFirewallHelper(string domainName, string username, string password, IInventoryLogger logger, IBradefenLocalization localization, bool isLocal = false)
        {
            _domainName = domainName;
            _username = username;
            _password = password;
            _logger = logger;
            _localization = localization;
            _isLocal = isLocal;

        }




        public Result<List<AssetManagementFirewallStatusDTO>> GetRemoteFirewallStatus(string ipAddress)
        {
            try
            {
                List<AssetManagementFirewallStatusDTO> list = new List<AssetManagementFirewallStatusDTO>();
                // One helper serves all three reads and is disposed once they finish.
                using (var registryHelper = new RegistryHelper(ipAddress, _isLocal, _domainName, _username, _password, _logger))
                {
                    // The order of these calls fixes the list order: Privat, Öffentlich, Domain;
                    // the third argument is only the label stored in ProfileName.
                    list.Add(GetSpecificFirewallStatusByDWORD("StandardProfile", registryHelper, "Privat"));
                    list.Add(GetSpecificFirewallStatusByDWORD("PublicProfile", registryHelper, "Öffentlich"));
                    list.Add(GetSpecificFirewallStatusByDWORD("DomainProfile", registryHelper, "Domain"));
                }

                // A null entry means that profile had no value, so the list can hold zero to three
                // items; if only the domain value is missing, two remain.
                return Result<List<AssetManagementFirewallStatusDTO>>.AsSuccess(list.Where(x => x != null).ToList());
            }
            catch (Exception e)
            {
                // Failures, including those from opening the registry connection, are logged and
                // returned, not rethrown.
                _logger.Error(e.Message, e);
                    return Result<List<AssetManagementFirewallStatusDTO>>.FromException(e);
                
            }
        }


        private AssetManagementFirewallStatusDTO GetSpecificFirewallStatusByDWORD(string path, RegistryHelper registryHelper, string profileName)
        {
            AssetManagementFirewallStatusDTO status = new AssetManagementFirewallStatusDTO();
            status.ProfileName = profileName;
            string key = $@"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\{path}";
            var value = registryHelper.GetDwordValue(RegistryHive.LocalMachine, key, "EnableFirewall");
            // A missing DWORD comes back as a null nullable value, and the profile is then
            // skipped.
            if (!value.HasValue)
            {
                return null;
            }
            // Zero gives false and any non-zero value gives true, so 1 means enabled.
            status.Status = Convert.ToBoolean(value);
            
            return status;
        }

        private AssetManagementFirewallStatusDTO GetSpecificFirewallStatusByStringValue(string path, RegistryHelper registryHelper, string profileName)
        {
            AssetManagementFirewallStatusDTO status = new AssetManagementFirewallStatusDTO();
            status.ProfileName = profileName;
            string key = $@"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\{path}";
            var value = registryHelper.GetStringValue(RegistryHive.LocalMachine, key, "EnableFirewall");
            if (value == null)
            {
                return null;
            }
            // Convert.ToBoolean on a string accepts only "True" or "False" in any case and throws
            // FormatException for text such as "1".
            status.Status = Convert.ToBoolean(value);
            return status;
        }
    }
}
