/*
 * Collects device-level inventory for one machine over WMI and fills the device and battery
 * sections of the AssetManagementWMIInformationDTO passed in. InventoryData first stores the scope
 * helper and its locality flag in fields, because ConvertDevice and the helpers it calls read them
 * for each Win32_ComputerSystem row. Device rows are then enriched with the TPM state and, only
 * when the scope is local, with values read from the local registry. Battery data is read
 * separately, one DTO per Win32_Battery instance. Failures in the main query path come back as
 * error Results, while most helpers fall back to null, an empty string, false or "Other".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Common.TPMModule;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;
using GarteRex.Common.Extensions;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    /// <summary>
    /// Inventory step for computer-system and battery data, driven through the InventoryData and
    /// CreateTaskResult overrides of InventoryHelperBase.
    /// </summary>
    public class DeviceInformationHelper : InventoryHelperBase
    {
        public DeviceInformationHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
        {

        }

        /// <summary>
        /// Returns the same wmiInformation instance with its device and battery sections set, or an
        /// error Result if cancellation was already requested, the CIMV2 scope cannot be obtained,
        /// or any step inside the try throws.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            // Cancellation is checked only here and per row in ConvertDevice; once the battery
            // query has started it runs to the end.
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
            }

            // TaskResult is null unless CreateTaskResult ran first, so the progress message is
            // optional.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16268", "Lade Geräteinformationen..."));

            // Both fields must be set before the searcher below runs, since ConvertDevice,
            // GetDeviceClass and GetSerialNumber read them.
            _managementScopeHelper = scopeHelper;
            _isLocal = await _managementScopeHelper.IsLocal();

            // A scope error is passed on as is, and nothing in wmiInformation is changed.
            var managementScopeResult = await _managementScopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2);
            if (managementScopeResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(managementScopeResult);
            }

            try
            {
                // ConvertDevice is called for each Win32_ComputerSystem instance and returns null
                // for a row once cancellation is requested.
                var computerSystemHelper = new ManagementObjectSearcherHelper<AssetManagementDeviceDTO>(managementScopeResult.Data,
                    "SELECT * FROM Win32_ComputerSystem", ConvertDevice);
                var devices = computerSystemHelper.Get(token);

                // When devices is null, AssetManagementDeviceDTO on wmiInformation keeps whatever
                // value it already had.
                if (devices != null)
                {
                    // The lambda below copies the TPM flag into each entry; ToList gives the later
                    // loops a concrete list to work on.
                    var hasTpm = await HasTpmModule();
                    devices = devices.Foreach(x => x.HasTpmModule = hasTpm.Data).ToList();

                    // The version is written only when a TPM was reported and its lookup
                    // succeeded, so otherwise TpmVersion keeps the value the DTO was built with.
                    if (hasTpm.Data)
                    {
                        var version = await GetTpmVersion();

                        if (version.IsSuccess)
                        {
                            foreach (var entry in devices)
                            {
                                entry.TpmVersion = version.Data;
                            }
                        }
                    }

                    // The reboot flag and client id come from Registry.LocalMachine, which reads
                    // the registry of the machine running this code, so they are only valid for a
                    // local scope.
                    if (_isLocal)
                    {
                        var clientId = GetTeamviewerClientId();
                        var rebootPending = GetRestartPendingFromPatches();

                        foreach (var matchingDevice in devices)
                        {
                            matchingDevice.RebootPending = rebootPending;
                            matchingDevice.TeamviewerClientId = clientId;
                        }
                    }

                    wmiInformation.AssetManagementDeviceDTO = devices.ToArray();
                }

                // Battery data is gathered even when no device rows were returned; a machine
                // without batteries ends up with an empty list rather than null.
                var batteryInfos = new List<AssetManagementBatteryInfoDTO>();

                using var batteryInformation = new ManagementObjectSearcher(managementScopeResult.Data, new("SELECT * FROM Win32_Battery"));

                foreach (var item in batteryInformation.Get().Cast<ManagementBaseObject>())
                {
                    using (item)
                    {
                        // WMI reports many of these properties as unsigned values, so they are
                        // read as uint? or ulong? and then cast to the signed nullable types of
                        // the DTO.
                        var batteryInfo = new AssetManagementBatteryInfoDTO
                        {
                            Availability = item.TryGetValue<int?>("Availability"),
                            BatteryRechargeTime = (int?)item.TryGetValue<uint?>("BatteryRechargeTime")
                            , BatteryStatus = item.TryGetValue<int?>("BatteryStatus")
                            , Caption = item.TryGetValue<string>("Caption")
                            , Chemistry = item.TryGetValue<int?>("Chemistry")
                            , ConfigManagerErrorCode = (int?)item.TryGetValue<uint?>("ConfigManagerErrorCode")
                            , ConfigManagerUserConfig = item.TryGetValue<bool?>("ConfigManagerUserConfig")
                            , CreationClassName = item.TryGetValue<string>("CreationClassName")
                            , Description = item.TryGetValue<string>("Description")
                            , DesignCapacity = (int?)item.TryGetValue<uint?>("DesignCapacity")
                            , DesignVoltage = (long?)item.TryGetValue<ulong?>("DesignVoltage")
                            , DeviceID = item.TryGetValue<string>("DeviceID")
                            , ErrorCleared = item.TryGetValue<bool?>("ErrorCleared")
                            , ErrorDescription = item.TryGetValue<string>("ErrorDescription")
                            , EstimatedChargeRemaining = item.TryGetValue<int?>("EstimatedChargeRemaining")
                            , EstimatedRunTime = (int?)item.TryGetValue<uint?>("EstimatedRunTime")
                            , ExpectedBatteryLife = (int?)item.TryGetValue<uint?>("ExpectedBatteryLife")
                            , ExpectedLife = (int?)item.TryGetValue<uint?>("ExpectedLife")
                            , FullChargeCapacity = (int?)item.TryGetValue<uint?>("FullChargeCapacity")
                            , InstallDate = item.TryGetValue<DateTime?>("InstallDate")
                            , LastErrorCode = (int?)item.TryGetValue<uint?>("LastErrorCode")
                            , MaxRechargeTime = (int?)item.TryGetValue<uint?>("MaxRechargeTime")
                            , Name = item.TryGetValue<string>("Name")
                            , PNPDeviceID = item.TryGetValue<string>("PNPDeviceID")
                            , PowerManagementCapabilities = item.TryGetValue<int?>("PowerManagementCapabilities")
                            , PowerManagementSupported = item.TryGetValue<bool?>("PowerManagementSupported")
                            , SmartBatteryVersion = item.TryGetValue<string>("SmartBatteryVersion")
                            , Status = item.TryGetValue<string>("Status")
                            , StatusInfo = item.TryGetValue<int?>("StatusInfo")
                            , SystemCreationClassName = item.TryGetValue<string>("SystemCreationClassName")
                            , SystemName = item.TryGetValue<string>("SystemName")
                            , TimeOnBattery = (int?)item.TryGetValue<uint?>("TimeOnBattery")
                            , TimeToFullCharge = (int?)item.TryGetValue<uint?>("TimeToFullCharge"),
                        };
                        batteryInfos.Add(batteryInfo);
                    }
                }

                wmiInformation.Batteries = batteryInfos;

                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
            }
            catch (Exception e)
            {
                // Any exception thrown by the queries or the conversions is turned into an error
                // Result instead of being thrown to the caller.
                return Result<AssetManagementWMIInformationDTO>.FromException(e);
            }
        }

        /// <summary>
        /// Creates the progress sub-result and stores it in TaskResult, which InventoryData then
        /// updates.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16294", "Geräteinformationen"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.DeviceConfiguration);
            return TaskResult;
        }

        /// <summary>
        /// The TPM check runs synchronously and is wrapped in a completed Task; an exception is
        /// logged and returned as an error Result instead of being thrown.
        /// </summary>
        private Task<Result<bool>> HasTpmModule()
        {
            try
            {
                return Task.FromResult(Result<bool>.AsSuccess(new TPMModuleHelper().HasTmp()));
            }
            catch (Exception e)
            {
                InventoryLogger.Error("HasTpmModule - " + e.Message, e);
                return Task.FromResult(Result<bool>.FromException(e));
            }
        }

        /// <summary>
        /// Same pattern as HasTpmModule: the version string is read synchronously, and a failure is
        /// logged and returned as an error Result.
        /// </summary>
        private Task<Result<string>> GetTpmVersion()
        {
            try
            {
                return Task.FromResult(Result<string>.AsSuccess(new TPMModuleHelper().GetTpmVersion()));
            }
            catch (Exception e)
            {
                InventoryLogger.Error("GetTpmVersion - " + e.Message, e);
                return Task.FromResult(Result<string>.FromException(e));
            }
        }

        /// <summary>
        /// Maps one Win32_ComputerSystem object to a device DTO; DeviceClass and SerialNumber each
        /// run a further WMI query on the scope stored in _managementScopeHelper.
        /// </summary>
        private AssetManagementDeviceDTO ConvertDevice(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var name = item.TryGetValue<string>("Name");
            var dnsHostName = item.TryGetValue<string>("DNSHostName");



            // ShortName uses DNSHostName and falls back to Name only when the host name is null.
            var computerSystemDevice = new AssetManagementDeviceDTO
            {
                ShortName = dnsHostName ?? name,
                IsOnline = false,
                DeviceClass = GetDeviceClass(),
                Description = item.TryGetValue<string>("Description"),
                DNSHostName = dnsHostName,
                Domain = item.TryGetValue<string>("Domain"),
                PowerState = item.TryGetValue<int?>("PowerState"),
                PowerSupplyState = item.TryGetValue<int?>("PowerSupplyState"),
                SystemSKUNumber = item.TryGetValue<string>("SystemSKUNumber"),
                ThermalState = item.TryGetValue<int?>("ThermalState"),
                UserName = item.TryGetValue<string>("UserName"),
                SystemType = item.TryGetValue<string>("SystemType"),
                TotalPhysicalMemory = item.TryGetValue<string>("TotalPhysicalMemory"),
                Manufacturer = item.TryGetValue<string>("Manufacturer"),
                SerialNumber = GetSerialNumber(),
            };

            // Boot time and public IP are measured on the machine running this code, so they are
            // only filled in for a local scope.
            if (_isLocal)
            {
                computerSystemDevice.LastBoot = GetUpTime();
                computerSystemDevice.PublicIpAddress = GetPublicIpAddress();
            }

            computerSystemDevice.Model = item.TryGetValue<string>("Model");
            // The id depends only on Name and Model, so the same machine name and model always
            // give the same id.
            computerSystemDevice.DeviceId = GenerateWindowsDeviceId(name, computerSystemDevice.Model);

            // The InstallDate value is read only when the raw property is non-null, so CreatedOn
            // stays unset otherwise.
            if (item["InstallDate"] != null)
            {
                computerSystemDevice.CreatedOn = item.TryGetValue<DateTime?>("InstallDate");
            }


            return computerSystemDevice;
        }

        /// <summary>
        /// Asks a fixed HTTP endpoint for the caller's address as seen from outside and takes the
        /// address out of the returned HTML text.
        /// </summary>
        private string GetPublicIpAddress()
        {
            try
            {
                WebRequest request = WebRequest.Create("http://checkip.dyndns.org");
                WebResponse response = request.GetResponse();
                var stream = response.GetResponseStream();
                if (stream == null)
                {
                    return null;
                }

                var reader = new System.IO.StreamReader(stream);
                var responseFromServer = reader.ReadToEnd().Trim();
                // The value is the text after the first ':' with its leading character removed,
                // cut at the next '<'; a response with no ':' makes the index throw, and the catch
                // then returns null.
                var strStart = responseFromServer.Split(':');
                var substring = strStart[1].Substring(1);
                var strEnd = substring.Split('<');
                return strEnd[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GetTickCount64 returns the milliseconds since the system started, as a 64-bit count.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetTickCount64")]
        private static extern ulong GetTickCount64();

        private DateTime? GetUpTime()
        {
            try
            {
                // Subtracting the tick count from the current UTC time gives the boot moment; for
                // example, 3,600,000 ticks means the system booted one hour ago, which is then
                // converted to local time.
                var systemUptime = DateTimeOffset.UtcNow.AddMilliseconds(-(double)GetTickCount64());

                var currentTimeZone = TimeZoneInfo.Local;
                var lastBootUp = TimeZoneInfo.ConvertTimeFromUtc(systemUptime.UtcDateTime, currentTimeZone);
                return lastBootUp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a second query on Win32_BIOS and returns the SerialNumber of the first instance, or
        /// null if there is none or the scope cannot be obtained.
        /// </summary>
        private string GetSerialNumber()
        {
            var managementScopeResult = _managementScopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).Result;
            if (managementScopeResult.IsError)
            {
                return null;
            }

            using var searcher = new ManagementObjectSearcher(managementScopeResult.Data, new("SELECT SerialNumber FROM Win32_BIOS"));
            return searcher.Get().Cast<ManagementBaseObject>().FirstOrDefault()?.TryGetValue<string>("SerialNumber");
        }

        /// <summary>
        /// The name and model are joined, lowercased and UTF-8 encoded; for example, "PC1" and "X"
        /// are hashed as "pc1x".
        /// </summary>
        private static Int32 GenerateWindowsDeviceId(string name, string computerSystemModel)
        {
            // Combine values
            byte[] bytes = Encoding.UTF8.GetBytes((name + computerSystemModel)!.ToLower());

            // Hash
            using var mD5 = MD5.Create();
            byte[] bytesFromHash = mD5.ComputeHash(bytes);

            // Only the first four of the sixteen MD5 bytes are used, read as an Int32 in the byte
            // order of the machine.
            return BitConverter.ToInt32(bytesFromHash, 0);
        }

        /// <summary>
        /// Classifies the operating system by the Name of the first Win32_OperatingSystem instance
        /// and returns "Other" when the scope cannot be obtained.
        /// </summary>
        private string GetDeviceClass()
        {
            var managementScopeResult = _managementScopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).Result;
            if (managementScopeResult.IsError)
            {
                return "Other";
            }

            using var searcher = new ManagementObjectSearcher(managementScopeResult.Data, new ObjectQuery("SELECT * FROM Win32_OperatingSystem"));
            using var queryObj = searcher.Get().Cast<ManagementBaseObject>().First();
            var name = queryObj.TryGetValue<string>("Name");
            // "Server" is checked first, so a name that contains both "Server" and "Windows" is
            // classed as a server.
            if (name.Contains("Server"))
            {
                return "Server";
            }

            return name.Contains("Windows") ? "Workstation" : "Other";
        }

        /// <summary>
        /// Searches the registry paths in allSubkeysToSearch in order and returns the first
        /// ClientID found, as a decimal string.
        /// </summary>
        private static string GetTeamviewerClientId()
        {
            var allSubkeysToSearch = new string[] { @"SOFTWARE\Wow6432Node\TeamViewer", @"SOFTWARE\TeamViewer" };

            try
            {
                foreach (var currentSubkeyToSearch in allSubkeysToSearch)
                {
                    var currentTeamviewerSubkey = Registry.LocalMachine.OpenSubKey(currentSubkeyToSearch);

                    if (currentTeamviewerSubkey != null)
                    {

                        var clientIdValue = currentTeamviewerSubkey.GetValue("ClientID");
                        if (clientIdValue != null)
                        {
                            //Convert.ToInt64 because the Type of the value might be Int or Int64 depending on conversion in registry when updating TeamViewer.
                            var clientID = Convert.ToInt64(clientIdValue);
                            return clientID.ToString();
                        }

                        // When a path has no ClientID value of its own, its direct subkeys are
                        // searched in the reverse of the order GetSubKeyNames returns them.
                        var allSubkeys = currentTeamviewerSubkey.GetSubKeyNames();

                        foreach (var singleSubkeyName in Enumerable.Reverse(allSubkeys))
                        {
                            clientIdValue = currentTeamviewerSubkey.OpenSubKey(singleSubkeyName).GetValue("ClientID");
                            if (clientIdValue != null)
                            {
                                //Convert.ToInt64 because the Type of the value might be Int or Int64 depending on conversion in registry when updating TeamViewer.
                                var clientID = Convert.ToInt64(clientIdValue);
                                return clientID.ToString();
                            }
                        }
                    }
                }

                // An empty string stands for both "not found" and any registry error from the
                // catch below.
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns true if any one of the four registry keys exists; only their presence is tested,
        /// and their values are never read.
        /// </summary>
        private bool GetRestartPendingFromPatches()
        {
            try
            {
                var rebootPendingFlag1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending", false);
                var rebootPendingFlag2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending", false);
                var rebootPendingFlag3 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired", false);
                var rebootPendingFlag4 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired", false);

                if (rebootPendingFlag2 != null || rebootPendingFlag1 != null || rebootPendingFlag3 != null || rebootPendingFlag4 != null)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // A registry error, such as an access failure, is reported as no reboot pending.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Both fields hold state for the current InventoryData call and are read by ConvertDevice
        /// and its helpers while the device query runs.
        /// </summary>
        private bool _isLocal;
        private ManagementScopeHelper _managementScopeHelper;
    }
}
