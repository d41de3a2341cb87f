using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;

namespace DocuBoard.Inventory.Implementation.Software
{
    /// <summary>
    /// Lists event log names from registry subkeys of `HKEY_LOCAL_MACHINE` rather than through WMI.
    /// </summary>
    public class EventlogProtocolInventoryHelper : InventoryHelperBase
    {
        /// <summary>
        /// Initializes the <see cref="EventlogProtocolInventoryHelper"/> class.
        /// </summary>
        /// <param name="inventoryLogger">Implementation of <see cref="IInventoryLogger"/>.</param>
        /// <param name="bradefenLocalization">Wrapped bradefen function to localize texts.</param>
        /// <param name="imageService">Bradefen ImageService.</param>
        public EventlogProtocolInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {

        }

        /// <summary>
        /// `token` is not used. Both keys are read from the registry of the machine of `scopeHelper`,
        /// a remote one through its remote registry, and the step cannot be cancelled.
        /// </summary>
        public override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            try
            {
                TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16293", "Lade Event Log Protokolle..."));
                var remoteHost = Utility.IsLocalMachine(scopeHelper.Ip) ? null : scopeHelper.Ip;
                var eventLogs = GetEventLogTypesResgistry(remoteHost, @"SOFTWARE\Microsoft\Windows\CurrentVersion\WINEVT\Channels");
                var eventLogReg = GetEventLogTypesResgistry(remoteHost, @"SYSTEM\CurrentControlSet\Services\EventLog");

                var listResult = new List<AssetManagementDeviceEventLogTypeDTO>();

                // Every classic log under `Services\EventLog` is kept. A source whose result
                // carries no data, because its key was missing, empty or unreadable, is simply
                // left out.
                if (eventLogReg != null && eventLogReg.Data != null)
                {
                    listResult.AddRange(eventLogReg.Data);
                }

                if (eventLogs != null && eventLogs.Data != null)
                {
                    // Only `WINEVT` channels whose name contains "Backup" are kept.
                    // `string.Contains` is ordinal and case-sensitive, so a name containing only
                    // "backup" in lower case is not matched.
                    listResult.AddRange(eventLogs.Data?.Where(f => f.EventLogType.Contains("Backup")));
                }

                wmiInformation.AssetManagementDeviceEventLogTypeDtos = listResult;

                return Task.FromResult(Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation));
            }
            catch (Exception e)
            {
                InventoryLogger.Error(e.Message, e);

                return Task.FromResult(Result<AssetManagementWMIInformationDTO>.FromException(e));
            }
        }

        /// <summary>
        /// Returns one active entry per direct subkey name of `regKey`, on this machine or, when
        /// `remoteHost` is given, on that host in its 64-bit view. A missing key or one
        /// without subkeys gives a warning. Registry errors such as denied access come back as an
        /// error result instead of being thrown.
        /// </summary>
        private Result<List<AssetManagementDeviceEventLogTypeDTO>> GetEventLogTypesResgistry(string remoteHost, string regKey)
        {
            try
            {
                // The key is opened read-only.
                using (var remoteLocalMachine = remoteHost == null ? null : RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteHost, RegistryView.Registry64))
                using (var key = (remoteLocalMachine ?? Registry.LocalMachine).OpenSubKey(regKey,false))
                {
                    // The subkey names are the log or channel names. Values stored on the key
                    // itself are not read.
                    string[] valueNames = key?.GetSubKeyNames();
                    if (valueNames != null && valueNames.Length > 0)
                    {
                        var lisTypes = new List<AssetManagementDeviceEventLogTypeDTO>();
                        
                        foreach (string name in valueNames)
                        {
                            lisTypes.Add(new AssetManagementDeviceEventLogTypeDTO() {EventLogType = name, IsActive = true});
                        }

                        return Result<List<AssetManagementDeviceEventLogTypeDTO>>.AsSuccess(lisTypes);
                    }
                }
            }
            catch (Exception e)
            {
                return Result<List<AssetManagementDeviceEventLogTypeDTO>>.FromException(e);
            }

            return Result<List<AssetManagementDeviceEventLogTypeDTO>>.AsWarning("No EventLog type found");
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16313", "Event Log Protokoll"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.WindowsEventlog, 1, false);
            return TaskResult;
        }
    }
}
