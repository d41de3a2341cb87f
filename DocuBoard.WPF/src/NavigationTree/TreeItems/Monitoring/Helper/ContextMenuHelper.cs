using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DocuBoard.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.PhyNet;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.Resources;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.PolicyDeactivation;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerViewExtensions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device.Restart;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer.SingleDevice;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.ServiceMode;
using DocuBoard.WPF.Views.SupRemo;
using Microsoft.VisualStudio.Threading;
using Microsoft.Win32;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper
{
    using Process = System.Diagnostics.Process;
    /// <summary>
    /// The device actions of the device menus, each one opening the dialog or calling the service
    /// that the tree items used to call themselves.
    /// </summary>
    public class ContextMenuHelper : IContextMenuHelper
    {
        private readonly IWindowManager _windowManager;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IMonJobService _monJobService;
        private readonly ISupRemoService _supRemoService;

        public ContextMenuHelper(IWindowManager windowManager, IMessageManager messageManager, IAssetManagementServerService serverService,
            IMonitoringCheckService monitoringCheckService, IMonJobService monJobService, ISupRemoService supRemoService)
        {
            _windowManager = windowManager;
            _messageManager = messageManager;
            _serverService = serverService;
            _monitoringCheckService = monitoringCheckService;
            _monJobService = monJobService;
            _supRemoService = supRemoService;
        }

        public async Task ActivateServiceModeAsync(AssetManagementDeviceTreeInformationDTO device)
        {
            var viewModel = IoC.Get<ServiceModeEditViewModel>();
            viewModel.Initialize(new MonServiceMode
            {
                CustomerI3D = device.CustomerI3D,
                CustomerSiteI3D = device.CustomerSiteI3D,
                DeviceI3D = device.I3D,
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now.AddHours(1)
                }
            });
            await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(450, 350));
        }

        public async Task AddOk(int? deviceI3D)
        {
            var selectedCheck = await SelectCheck(deviceI3D);
            if (selectedCheck == null)
                return;

            var viewModel = IoC.Get<SetCheckOkResultViewModel>();
            viewModel.Initialize(new List<(int, int, int?)> { (selectedCheck.CheckI3D, deviceI3D.GetValueOrDefault(), selectedCheck.BundleI3D) });
            await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(550, 400, 400, 300));
        }

        public Task AddUninstallBitdefenderJob(int? deviceI3D)
        {
            return AddUninstallJob(deviceI3D, "Bitdefender", LocalizedStrings.ContextMenuHelper_Wollen_Sie_wirklich_Bitdefender_deinstallieren, LocalizedStrings.MonDeviceTreeItemViewModel_Bitdefender_Deinstallieren);
        }

        public Task AddUninstallGDataJob(int? deviceI3D)
        {
            return AddUninstallJob(deviceI3D, "G DATA", LocalizedStrings.MonDeviceTreeItemViewModel_AddUninstallGDataJob_Wollen_Sie_wirklich_die_Deinstallation_von_G_DATA_anstoßen_, LocalizedStrings.MonDeviceTreeItemViewModel_AddUninstallGDataJob_G_DATA_wirklich_deinstallieren);
        }

        /// <summary>
        /// After a Yes, a one-off job one minute ahead removes the product from the device.
        /// </summary>
        private async Task AddUninstallJob(int? deviceI3D, string product, string question, string title)
        {
            if (_messageManager.Show(question, title, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            var job = new MonJob
            {
                Name = title,
                JobType = MonJobType.RemoveSoftware,
                TimingSetting = new TimingSetting { Repeat = false, StartTime = DateTime.Now.AddMinutes(1) },
                CommandValue = product,
                DeviceI3D = deviceI3D.GetValueOrDefault()
            };
            await _monJobService.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new SaveMonJobRequest { Job = job.ToDto(), ConditionalAssignments = new List<MonConditionalAssignmentDTO>() }
            });
        }

        public async Task DeactivateGDataPolicy(int? deviceI3D)
        {
            var viewModel = IoC.Get<SetPolicyDeactivationViewModel>();
            if (await _windowManager.ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(width: 600, height: 450)) != true)
                return;

            await IoC.Get<IAssetManagementAntivirusProductService>().SaveOrUpdateAntivirusPolicyDeactivations(new AssetManagementAntivirusPolicyDeactivationDTO { Reason = viewModel.Reason, StartTime = viewModel.StartTime, EndTime = viewModel.EndTime, DeviceI3D = deviceI3D.GetValueOrDefault() }.ObjectToList());
        }

        public bool CanStartTeamviewerSession(int? teamviewerClientId)
        {
            return teamviewerClientId.HasValue && teamviewerClientId > 0;
        }

        /// <summary>
        /// Starts the local TeamViewer with the device's client id; its folder is read from the registry.
        /// </summary>
        public void StartTeamviewerSession(int? teamviewerClientId)
        {
            var installDirectory = (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\TeamViewer", "InstallationDirectory", null)
                                    ?? Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\TeamViewer", "InstallationDirectory", null)) as string;
            var exe = installDirectory == null ? null : Path.Combine(installDirectory, "TeamViewer.exe");
            if (exe == null || !File.Exists(exe))
            {
                _messageManager.Show(LocalizedStrings.ContextMenuHelper_StartTeamviewerSession_Keine_TeamViewer_Installation_gefunden, LocalizedStrings.ContextMenuHelper_StartTeamviewerSession_Produkt_nicht_installiert, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            Process.Start(exe, "-i " + teamviewerClientId);
        }

        public Task CleanOldCheckResults(int? deviceI3D)
        {
            return _monitoringCheckService.ClearOldDeviceCheckResults(deviceI3D.GetValueOrDefault().ObjectToList());
        }

        public async Task DeleteCheckResults(int? deviceI3D)
        {
            var selectedCheck = await SelectCheck(deviceI3D);
            if (selectedCheck == null)
                return;

            var result = await _monitoringCheckService.DeleteMonCheckDeviceResults(new MonCheckDeviceResultFilter
            {
                CheckI3Ds = selectedCheck.CheckI3D.ObjectToList(),
                DeviceI3Ds = deviceI3D.GetValueOrDefault().ObjectToList(),
            });
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerResultsOverviewViewModel_DeleteCheckResults_Beim_Löschen_der_Checkergebnisse_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + result.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Lets the user pick one of the checks with a latest result on the device; null when none was picked.
        /// </summary>
        private async Task<CheckWithResult> SelectCheck(int? deviceI3D)
        {
            var deviceCheckResults = await _monitoringCheckService.GetMonCheckDeviceResults(new MonCheckDeviceResultFilter
            {
                DeviceI3Ds = deviceI3D.GetValueOrDefault().ObjectToList(),
                OnlyLatest = true
            });
            var checksResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter
            {
                I3Ds = deviceCheckResults.Data.Select(x => x.CheckI3D).Distinct().ToList()
            });
            var checks = checksResult.Data.Select(x => new CheckWithResult(null)
            {
                CheckName = x.Name,
                CheckType = x.CheckType,
                CheckI3D = x.I3D
            }).ToList();
            var viewModel = new SelectCheckViewModel(checks);
            var settings = new Dictionary<string, object>
            {
                { "ResizeMode", ResizeMode.NoResize },
                { "MinHeight", 500 },
                { "Height", 80 + Math.Max(0, checks.Count - 1) * 18 },
                { "SizeToContent", SizeToContent.Manual }
            };

            await _windowManager.ShowDialogAsync(viewModel, null, settings);
            return viewModel.SelectedCheck;
        }

        public void ConnectRdp(string hostName)
        {
            try
            {
                var process = new Process();
                process.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\cmdkey.exe");
                process.StartInfo.Arguments = "/GENERIC:TERMSRV/";
                process.Start();

                process.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\mstsc.exe");
                process.StartInfo.Arguments = "/Admin /v " + hostName;
                process.Start();
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(e.Message, e);
            }
        }

        public async Task CreateMultipleSupRemoConfigs()
        {
            var viewModel = IoC.Get<SupRemoConfigurationViewModel>();
            await _windowManager.ShowWindowAsync(viewModel, settings: WindowSettings.WithSize(980, 602, 500, 300));
            viewModel.Initialize().Forget();
        }

        /// <summary>
        /// Deletes the device after a Yes; null when the user said no.
        /// </summary>
        public async Task<Result> DeleteDevice(int? deviceI3D)
        {
            if (_messageManager.Show(LocalizedStrings.SNMPTreeItemViewModel_DeleteDevice_WollenSieDiesesGerätWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return null;

            return await _serverService.DeleteAssetManagementDevices(deviceI3D.GetValueOrDefault().ObjectToList());
        }

        public async Task DoAbortRestart(int? deviceI3D)
        {
            if (_messageManager.Show(LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Möchten_Sie_wirklich_den_geplanten_Neustart_abbrechen_, LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abbrechen, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            var result = await _serverService.UpdateAssetManagementDeviceRestart(new AssetManagementDeviceRestartUpdateDTO
            {
                I3D = deviceI3D.GetValueOrDefault(),
                IsScheduleDeviceRestart = false,
                DeviceRestartDateTime = DateTime.Now,
                Message = LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Restart_wurde_in_der_Inventory_abgebrochen_von + Environment.MachineName
            });
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonDeviceRestartViewModel_Save_BeimSpeichernDerEinstellungIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            _messageManager.Show(LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Der_Neustart_wurde_erfolgreich_abgrebrochen, LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abgebrochen, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public async Task OpenRestartPanelAsync(int? deviceI3D)
        {
            var viewModel = IoC.Get<MonDeviceRestartViewModel>();
            viewModel.Initialize(deviceI3D.GetValueOrDefault());
            await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(500, 309));
        }

        public async Task EditComment(int? customerI3D, int? deviceI3D)
        {
            var viewModel = new CustomCommentTreeItemViewModel(_serverService, customerI3D, deviceI3D.GetValueOrDefault(), BradefenObjectKindNumeric.AssetManagementDevice, true);
            await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(600, 400));
        }

        public async Task ElevateDeviceToServer(int? deviceI3D, string shortName)
        {
            if (_messageManager.Show(string.Format(LocalizedStrings.WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Wenn_Sie_diese_Aktion_durchführen_wird_die_Workstation__0__in_einen_Server_umgewandelt__Dadurch_wird_auch_ein_Letzter_Kontakt_Check_durchgeführt_und_möglicherweise_werden_andere_Checkpakete_angewendet__Das_Gerät_wird_ab_dann_als_Server_abgerechnet__Diese_Aktion_kann_nicht_rückgängig_gemacht_werden__1_Fortfahren_, shortName, Environment.NewLine),
                    LocalizedStrings.WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Gerät_zu_Server_umwandeln, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            await _serverService.ElevateAssetManagementDeviceToServer(deviceI3D.GetValueOrDefault());
        }

        public async Task FastInventory(AssetManagementDeviceTreeInformationDTO device)
        {
            var result = await IoC.Get<IRMMAgentTasksService>().FastInventory(new RMMAgentTasksFilter { MonitoringAgentId = device.DeviceGuid });
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public async Task InstallSupRemoRemoteAgent(int? deviceI3D, int? customerI3D)
        {
            var information = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter { DeviceI3Ds = deviceI3D.GetValueOrDefault().ObjectToList() });
            var settings = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());
            if (information.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null);
                _messageManager.ShowError(LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var viewModel = IoC.Get<SupRemoManagementViewModel>();
            viewModel.Initialize(deviceI3D.GetValueOrDefault(), customerI3D.GetValueOrDefault(), settings.Data?.AllowSetOwnPassword == true, information.Data?.FirstOrDefault(), _ => { });
            await _windowManager.ShowWindowAsync(viewModel);
        }

        /// <summary>
        /// Opens the real-time connection window of the device; the window loads its data itself.
        /// </summary>
        public async Task OpenDirectNowConnection(AssetManagementDeviceTreeInformationDTO device)
        {
            var viewModel = IoC.Get<DirectNowShellConnectionViewModel>();
            viewModel.Initialize(device, ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.RealTimeBaseUrl, TicketManager.Ticket).Forget();
            await _windowManager.ShowWindowAsync(viewModel, settings: WindowSettings.WithSize(1280, 768, 400, 300));
        }

        public async Task StartDirectNowPlusConnection(int? deviceI3D)
        {
            var result = await IoC.Get<IPhyNetService>().DirectNowPlusConnectionRequest(deviceI3D.GetValueOrDefault());
            if (string.IsNullOrEmpty(result?.Data))
            {
                _messageManager.ShowError(LocalizedStrings.PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage + result?.Message, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            try
            {
                Process.Start(Strings.CustomerResultsOverviewViewModel_StartDirectNowPlusConnection_StartForward + result.Data);
            }
            catch (Exception e)
            {
                _messageManager.ShowError(LocalizedStrings.PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage + e.Message, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Marks the device's SupRemo for repair; the agent reinstalls it on its next contact.
        /// </summary>
        public async Task RepairSupRemoControl(AssetManagementDeviceTreeInformationDTO device, SupRemoInformationDTO supRemoInformation)
        {
            if (supRemoInformation == null)
                return;

            supRemoInformation.SetForRepair = true;
            var result = await _supRemoService.SaveOrUpdateSupRemoInformation(supRemoInformation.ObjectToList());
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public async Task StartRemoteControlSession(AssetManagementDeviceTreeInformationDTO device, SupRemoInformationDTO supRemoInformation, SupRemoSettingsDTO supRemoSettings)
        {
            if (supRemoInformation?.Installed != true || string.IsNullOrWhiteSpace(supRemoInformation.RemoteID) || string.IsNullOrWhiteSpace(supRemoInformation.RemotePassword))
            {
                _messageManager.ShowError(LocalizedStrings.DirectNowShellViewModel_SupremoErrorInstalledOrConfiguration, LocalizedStrings.ErrorTitleHeader, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            await new SupRemoRemoteControlHelper(_supRemoService, _messageManager).StartSupRemoRemoteSessionAsync(device.I3D);
        }

        public async Task<bool?> SelectSite(AssetManagementDeviceTreeInformationDTO device)
        {
            var viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
            await viewModel.Initialize(device.CustomerI3D, new List<AssetManagementDeviceTreeInformationDTO> { device });
            return await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(550, 340));
        }

        public async Task<bool?> SelectNewCustomer(AssetManagementDeviceTreeInformationDTO device)
        {
            var viewModel = IoC.Get<SingleDeviceCustomerSelectionViewModel>();
            await viewModel.Initialize(device);
            return await _windowManager.ShowDialogAsync(viewModel, null, WindowSettings.WithSize(550, 340));
        }
    }
}
