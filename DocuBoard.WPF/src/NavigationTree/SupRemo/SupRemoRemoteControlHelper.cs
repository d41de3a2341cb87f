/*
 * Starts a remote-control session to one device through Supremo. It first tries the Supremo URL
 * protocol, if one is registered, using a connection token from the server. If that is not
 * possible or the launch does not exit cleanly, it falls back: it loads the device's Supremo ID
 * and password, finds or downloads a local Supremo executable and runs it with those credentials.
 * Every failure ends in an error dialog through the message manager, and an activity feed entry is
 * written without being awaited. `_supRemoPath` is shared state that `ValidateSupRemoInstallation`
 * sets and the final launch reads, so validation must run before that launch.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Interfaces;
using Bradefen.Interfaces.SupRemo;
using DocuBoard.Contracts.ActivityFeed;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Helpers;
using ProcessHelper = RMM.Checks.Shared.ProcessHelper;
using Microsoft.VisualStudio.Threading;
using Microsoft.Win32;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Net;
using System.Threading;
using System.Management;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.SupRemo
{
    /// <summary>
    /// The parameterless constructor leaves all service fields null, so on such an instance only
    /// `GetSupremoPath` works, because it relies only on the field initializers.
    /// </summary>
    public class SupRemoRemoteControlHelper
    {
        #region Consts

        /// <summary>
        /// Folder under the current user's temp path that receives the downloaded Supremo
        /// executable.
        /// </summary>
        private static readonly string TempDirectory = Path.Combine(Path.GetTempPath(), "DocuBoard");
        private const string SupremoExeName = "Supremo.exe";

        #endregion

        #region Member

        private readonly IMessageManager _messageManager;
        private readonly IActivityFeedService _activityFeedService;
        private readonly ISupRemoService _supRemoService;
        private readonly IDeviceDashboardService _deviceDashboardService;
        private readonly IAssetManagementServerService _service;

        /// <summary>
        /// Set on every call to `ValidateSupRemoInstallation`, and empty when no executable was
        /// found.
        /// </summary>
        private string _supRemoPath;
        /// <summary>
        /// Download target, checked by `GetSupremoPath` right after the fixed Program Files
        /// location.
        /// </summary>
        private readonly string _supremoTempPath = Path.Combine(TempDirectory, SupremoExeName);

        #endregion

        public SupRemoRemoteControlHelper(ISupRemoService supRemoService, IMessageManager messageManager)
        {
            _supRemoService = supRemoService;
            _messageManager = messageManager;
            // These services come from the Caliburn.Micro IoC container at construction time, so
            // they must already be registered when the helper is created.
            _activityFeedService = IoC.Get<IActivityFeedService>();
            _deviceDashboardService = IoC.Get<IDeviceDashboardService>();
            _service = IoC.Get<IAssetManagementServerService>();
        }
        public SupRemoRemoteControlHelper()
        {

        }
        /// <summary>
        /// Tries the protocol route first and returns only if that launch exits with code 0;
        /// otherwise it runs the credential-based route, which needs a config entry, an installed
        /// flag, a non-blank ID and password, and a local executable.
        /// </summary>
        public async Task StartSupRemoRemoteSessionAsync(int deviceI3D)
        {
            if (CheckSupRemoApi())
            {
                var connectSuccess = await ConnectViaSupRemoApi(deviceI3D);

                // Written whether or not the protocol launch succeeded and not awaited, so a
                // failed protocol attempt followed by the fallback writes two entries.
                WriteActivityFeed(deviceI3D).Forget();

                if (connectSuccess) return;
            }

            var supRemoConfig = await LoadSupRemoConfig(deviceI3D);

            if (supRemoConfig is null)
            {
                _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_StartRemoteControl_Keine_Konfiguration_für_SupRemo_gefunden, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Whitespace-only values count as missing, so a RemoteID of " " is treated the same as
            // an absent ID.
            if (!CheckSupRemoStatus(supRemoConfig.Installed, !string.IsNullOrWhiteSpace(supRemoConfig.RemotePassword), !string.IsNullOrWhiteSpace(supRemoConfig.RemoteID)))
            {
                return;
            }

            // `LoadSupRemo` can return without downloading anything, for example when the link is
            // blank, so the second check is what decides whether to continue; it also refreshes
            // `_supRemoPath`.
            if (!ValidateSupRemoInstallation())
            {
                await LoadSupRemo();
            }

            if (!ValidateSupRemoInstallation())
            {
                _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_StartSupremoRemoteControl_Supremo_konnte_nicht_gefunden_oder_heruntergeladen__bzw_aktualisiert_werden_,
                    LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            WriteActivityFeed(deviceI3D).Forget();

            // Uses the found path if that file exists, else the temp download. A RemoteID of
            // "00123" is passed as /ID=123 by `int.Parse`; a non-numeric ID makes `int.Parse`
            // throw out of this method.
            await ProcessHelper.RunProcess(File.Exists(_supRemoPath) ? _supRemoPath : _supremoTempPath, $"parameters /restoremode \"\" /ID={int.Parse(supRemoConfig.RemoteID)} /Password=\"{supRemoConfig.RemotePassword}\"", CancellationToken.None);
        }

        private async Task<bool> ConnectViaSupRemoApi(int deviceI3D)
        {
            try
            {
                var tokenResult = await _supRemoService.GetSupRemoConnectionToken(deviceI3D);

                if (!tokenResult.IsSuccess)
                {
                    _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_ConnectViaSupRemoApi_Supremo_API_Aufruf_konnte_nicht_gestartet_werden_ + tokenResult.Message,
                        LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                if (tokenResult.Data.SupRemoStatus != SupRemoStatus.Ok)
                {
                    DetermineErrorMessage(tokenResult.Data.SupRemoStatus);
                    return false;
                }

                // `int.Parse` runs inside the try, so a non-numeric RemoteId ends in the catch
                // below and yields false.
                var arguments = $"parameters /restoremode \"\" /ID={int.Parse(tokenResult.Data.RemoteId)} /Token=\"{tokenResult.Data.AuthToken}\"";

                var result = await ProcessHelper.RunProcess("Supremo://launch", arguments, CancellationToken.None);

                // `RunProcess` returns a tuple whose first item is treated as the exit code; only
                // 0 counts as success.
                return result.Item1 == 0;
            }
            catch (Exception ex)
            {
                _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_ConnectViaSupRemoApi_Supremo_API_Aufruf_konnte_nicht_gestartet_werden_ + ex.Message, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Only three statuses map to a message; any other value shows nothing, so the caller
        /// returns false without a dialog.
        /// </summary>
        private void DetermineErrorMessage(SupRemoStatus supRemoStatus)
        {
            switch (supRemoStatus)
            {
                case SupRemoStatus.ProtocolNotEnabled:
                    _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_ConnectViaSupRemoApi_SupRemo_konnte_nicht_gestartet_werden___Bitte_aktualisieren_Sie_Ihre_App__Möglicherweise_ist_das_Protokoll_nicht_registriert_, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
                case SupRemoStatus.SupRemoNotInstalled:
                    _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_SupRemo_Applikation_ist_nicht_auf_dem_Gerät_gestartet_, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
                case SupRemoStatus.InvalidConfiguration:
                    _messageManager.ShowError(LocalizedStrings.SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_Konfiguration_ist_nicht_vollständig__Bitte_laden_Sie_die_Konfiguration_erneut_und_versuchen_Sie_es_erneut_, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

            }
        }

        /// <summary>
        /// Looks up the device to fill the entry with its short name and customer, linking it to
        /// both the asset and the customer.
        /// </summary>
        private async Task WriteActivityFeed(int deviceI3D)
        {
            var deviceInfo = await _deviceDashboardService.GetAssetManagementDeviceByI3d(deviceI3D);
            await _service.GetLoggedInUser();

            await _activityFeedService.SaveAndCreateSupremoConnectionActivityFeed(new MonActivityFeedSaveRequestDTO()
            {
                Message = deviceInfo.Data.ShortName,

                ActivityKind = MonActivityKind.RemoteControlSession,
                ActivityLevel = MonActivityLevel.Information,
                SourceKind = MonSourceKind.DocuBoard,
                TargetI3D = deviceI3D,
                TargetType = BradefenObjectKindNumeric.TaldaLia_RMMMonitoring_Asset,
                SecondTargetI3D = deviceInfo.Data.CustomerI3D,
                SecondTargetType = BradefenObjectKindNumeric.Bradefen_Core_Administration_Customer
            });
        }


        /// <summary>
        /// True when `HKEY_CLASSES_ROOT\Supremo` has a non-blank "URL Protocol" value; a missing
        /// key yields null through `?.`, and any registry exception yields false.
        /// </summary>
        private bool CheckSupRemoApi()
        {
            try
            {
                var classesRootSubKey = Registry.ClassesRoot.OpenSubKey(@"Supremo");

                var urlProtocol = classesRootSubKey?.GetValue("URL Protocol") as string;

                return !string.IsNullOrWhiteSpace(urlProtocol);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks run in the order installed, ID, password, and only the first failure is shown.
        /// Example: installed true, no ID and no password shows only the empty-ID message.
        /// </summary>
        private bool CheckSupRemoStatus(bool isInstalled, bool hasPassword, bool hasRemoteId)
        {
            if (isInstalled && hasPassword && hasRemoteId)
            {
                return true;
            }
            if (!isInstalled)
            {
                _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_StartRemoteControl_SupRemo_ist_nicht_installiert, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (!hasRemoteId)
            {
                _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_StartRemoteControl_ID_ist_leer, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_StartRemoteControl_Passwort_ist_leer, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }
        /// <summary>
        /// A blank link stops here without a dialog, since `LoadDownloadLink` already reported any
        /// service error. The no-cache header asks for a fresh copy instead of a cached one.
        /// </summary>
        private async Task LoadSupRemo()
        {
            var downloadLink = await LoadDownloadLink();

            if (string.IsNullOrWhiteSpace(downloadLink))
            {
                return;
            }

            // `Directory.CreateDirectory` does nothing if the folder already exists, so this is
            // safe to repeat before each download.
            Directory.CreateDirectory(TempDirectory);

            using (var client = new WebClient())
            {
                client.Headers.Add("Cache-Control: no-cache");
                await client.DownloadFileTaskAsync(downloadLink, _supremoTempPath);
            }
        }

        /// <summary>
        /// Returns null when the call succeeds without data, and an empty string after reporting an
        /// error; `LoadSupRemo` treats both as "no link".
        /// </summary>
        private async Task<string> LoadDownloadLink()
        {
            var supRemoSettingsResult = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());

            if (!supRemoSettingsResult.IsError)
            {
                return supRemoSettingsResult.Data?.SupRemoConnectorDownloadLink;
            }

            _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_LoadDownloadLink_SupRemo_Download_Link_konnte_nicht_geladen_werden_, LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
            Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error occured while loading SupRemoDownload link");

            return string.Empty;
        }

        private bool ValidateSupRemoInstallation()
        {
            _supRemoPath = GetSupremoPath();
            return !string.IsNullOrWhiteSpace(_supRemoPath);
        }

        /// <summary>
        /// Searches in order: the fixed Program Files (x86) install, the temp download, a running
        /// Supremo process's main module, then a WMI query of the process command line. Returns an
        /// empty string when every step finds nothing.
        /// </summary>
        public string GetSupremoPath()
        {
            if (File.Exists(@"C:\Program Files (x86)\Supremo\SupremoConnect.exe"))
            {
                return @"C:\Program Files (x86)\Supremo\SupremoConnect.exe";
            }

            if (File.Exists(_supremoTempPath))
            {
                return _supremoTempPath;
            }
            // `"Supremo.exe".Split('.')` gives "Supremo", the process name without extension that
            // `GetProcessesByName` expects.
            var supremoProcesses = Process.GetProcessesByName(SupremoExeName.Split('.').FirstOrDefault());

            if (supremoProcesses.Length > 0)
            {
                // Only the first matching process is used; a null module or blank file name falls
                // through to the WMI query.
                var executablePath = supremoProcesses.First().MainModule?.FileName;

                if (!string.IsNullOrWhiteSpace(executablePath))
                {
                    return executablePath;
                }
            }

            var searcher = new ManagementObjectSearcher("select * from win32_process where Name='Supremo.exe'");
            var moc = searcher.Get();
            if (moc.Count > 0)
            {
                foreach (ManagementObject mo in moc)
                {
                    var fullProcessPath = mo["CommandLine"] as string;
                    // Only the first WMI result is read. For a command line such as
                    // `"C:\Apps\Supremo.exe" /x`, splitting on quotes gives `""`,
                    // `C:\Apps\Supremo.exe`, `" /x"`, so index 1 is the path.
                    return fullProcessPath?.Split('\"') [1];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Filters by the single device ID and takes the first row. A service error and an empty
        /// result both show the same dialog, log an error and return null, which stops the caller.
        /// </summary>
        private async Task<SupRemoInformationDTO> LoadSupRemoConfig(int deviceI3D)
        {
            var result = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter() { DeviceI3Ds = deviceI3D.ObjectToList() });

            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_LoadSupRemoConfig_SupRemo_Informationen_konnte_leider_nicht_geladen_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                    LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
                Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error occured while loading SupRemo Information");
                return null;
            }

            var supRemoInformationDto = result.Data.FirstOrDefault();

            if (supRemoInformationDto != null)
            {
                return supRemoInformationDto;
            }

            _messageManager.ShowError(LocalizedStrings.SupRemoRemoteControlHelper_LoadSupRemoConfig_SupRemo_Informationen_konnte_leider_nicht_geladen_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                LocalizedStrings.SupRemove_Header, MessageBoxButton.OK, MessageBoxImage.Error);
            Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error occured while loading SupRemo Information");

            return null;
        }
    }
}
