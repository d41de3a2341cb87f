using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Management;
using System.Threading;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;

namespace DocuBoard.Inventory.Common.Application
{
    /// <summary>
    /// Reads the installed programs of one machine from the uninstall entries of its registry (both
    /// the 64-bit and the 32-bit view) and from the installer's WMI class Win32_Product. A remote
    /// machine is read under the given domain login.
    /// </summary>
    public class InstalledApplicationHelper
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        private readonly string _domain;
        private readonly string _username;
        private readonly string _password;
        private readonly IInventoryLogger _logger;
        private readonly bool _isLocalMachine;

        public InstalledApplicationHelper(string domain, string username, string password, IInventoryLogger logger, bool isLocalMachine)
        {
            _domain = domain;
            _username = username;
            _password = password;
            _logger = logger;
            _isLocalMachine = isLocalMachine;
        }

        /// <summary>
        /// One entry per uninstall key that has a display name; entries of the 64-bit view are
        /// marked Is64Bit. Stops at cancellation with what was read so far; null when the registry
        /// cannot be opened. ApplicationFilter has no criteria yet, so every program is returned.
        /// </summary>
        public IEnumerable<AssetManagementApplicationDTO> GetInstalledSoftwareByRegistry(string ip, ApplicationFilter applicationFilter, CancellationToken token)
        {
            var applications = new List<AssetManagementApplicationDTO>();
            try
            {
                using (var impersonator = _isLocalMachine ? null : new RemoteImpersonatorBase())
                {
                    if (impersonator != null)
                    {
                        var impersonation = impersonator.Impersonate(_domain, _username, _password);
                        if (impersonation.IsError)
                        {
                            _logger.Error($"Reading the installed software of '{ip}': {impersonation.Message}");
                            return null;
                        }
                    }

                    foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                    {
                        using (RegistryKey hklm = _isLocalMachine
                                   ? RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view)
                                   : RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ip, view))
                        using (RegistryKey uninstall = hklm.OpenSubKey(UninstallKey))
                        {
                            if (uninstall == null)
                            {
                                continue;
                            }
                            foreach (string entryName in uninstall.GetSubKeyNames())
                            {
                                if (token.IsCancellationRequested)
                                {
                                    return applications;
                                }
                                using (RegistryKey entry = uninstall.OpenSubKey(entryName))
                                {
                                    var application = ConvertRegistryEntry(entryName, entry, view == RegistryView.Registry64);
                                    if (application != null)
                                    {
                                        applications.Add(application);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
            {
                _logger.Error($"Reading the installed software of '{ip}' from the registry failed.", ex);
                return null;
            }
            return applications;
        }

        /// <summary>
        /// The programs the Windows installer knows (Win32_Product). Null when WMI cannot be read.
        /// </summary>
        public IEnumerable<AssetManagementApplicationDTO> GetInstalledSoftwareByWmi(string ip, CancellationToken token, ApplicationFilter applicationFilter)
        {
            var scopeHelper = new ManagementScopeHelper(_domain, _username, _password, ip);
            var scopeResult = scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("CIMV2").GetAwaiter().GetResult();
            if (scopeResult.IsError)
            {
                _logger.Error($"Reading the installed software of '{ip}' through WMI: {scopeResult.Message}");
                return null;
            }

            try
            {
                var searcher = new ManagementObjectSearcherHelper<AssetManagementApplicationDTO>(scopeResult.Data,
                    "SELECT IdentifyingNumber, Name, Vendor, Version, InstallDate FROM Win32_Product", ConvertProduct);
                return searcher.Get(token);
            }
            catch (Exception ex) when (ex is ManagementException || ex is System.Runtime.InteropServices.COMException || ex is UnauthorizedAccessException)
            {
                _logger.Error($"Reading the installed software of '{ip}' through WMI failed.", ex);
                return null;
            }
        }

        private static AssetManagementApplicationDTO ConvertRegistryEntry(string entryName, RegistryKey entry, bool is64BitView)
        {
            string displayName = entry?.GetValue("DisplayName") as string;
            if (string.IsNullOrWhiteSpace(displayName))
            {
                return null;
            }

            return new AssetManagementApplicationDTO
            {
                DisplayName = displayName,
                Publisher = entry.GetValue("Publisher") as string,
                Version = entry.GetValue("DisplayVersion") as string,
                UninstallString = entry.GetValue("UninstallString") as string,
                InstallationDate = ParseInstallDate(entry.GetValue("InstallDate") as string),
                IdentifyingNumber = entryName.StartsWith("{") ? entryName : null,
                Is64Bit = is64BitView
            };
        }

        private static AssetManagementApplicationDTO ConvertProduct(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            return new AssetManagementApplicationDTO
            {
                DisplayName = item.TryGetValue<string>("Name"),
                Publisher = item.TryGetValue<string>("Vendor"),
                Version = item.TryGetValue<string>("Version"),
                InstallationDate = ParseInstallDate(item.TryGetValue<string>("InstallDate")),
                IdentifyingNumber = item.TryGetValue<string>("IdentifyingNumber")
            };
        }

        /// <summary>
        /// Installers write the date as yyyyMMdd; anything else gives DateTime.MinValue.
        /// </summary>
        internal static DateTime ParseInstallDate(string installDate)
        {
            return DateTime.TryParseExact(installDate?.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                ? date
                : DateTime.MinValue;
        }
    }
}
