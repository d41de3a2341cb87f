/*
 * Backs the monitoring settings page, combining a locally stored dashboard refresh interval with
 * last-contact thresholds and a check-result keep mode that are read from and saved to the
 * monitoring device service. The constructor reads the refresh interval from local storage and
 * blocks on a rights check that sets IsEnabled. Initialize loads the remote settings, then creates
 * and initializes three child view models for excluded services, antivirus sensors and ignored
 * check error messages. AcceptChanges enforces a minimum on the interval and saves it locally,
 * then sends the thresholds to the service and returns the service's result. Two commands add or
 * remove an autostart shortcut in the user's Startup folder, and each is enabled only when the
 * shortcut's presence allows it.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.Monitoring.AvSensorList;
using DocuBoard.WPF.Views.Settings.Monitoring.IgnoredMonCheckErrors;
using DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings;
using Zenvirix.MVVM.Util.Interfaces;
using forms = System.Windows.Forms;

namespace DocuBoard.WPF.Views.Settings.Monitoring;

public sealed class MonitoringSettingsViewModel : SettingsPage
{
    private readonly ILocalInformationStorageService _storageService;
    private readonly IMessageManager _messageManager;
    private readonly IMonitoringDeviceService _monitoringDeviceService;

    /// <summary>
    /// File name of the autostart shortcut, the product name plus .lnk; combined with the Startup
    /// folder path it is the one location every shortcut method checks, creates or deletes.
    /// </summary>
    private readonly string _productName = $"{forms.Application.ProductName}.lnk";
    private readonly string _startUpFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

    private ExcludedWinServiceViewModel _excludedWinServiceViewModel;
    private AntivirusSensorSettingsViewModel _antivirusSensorSettingsViewModel;
    private int _dashboardRefreshInterval;

    private int _lastContactWarning;
    private int _lastContactError;

    private MonCheckResultKeepMode _checkResultKeepMode;

    private IgnoredMonCheckErrorMessagesViewModel _ignoredMonCheckErrorMessagesViewModel;

    public MonitoringSettingsViewModel(
        ILocalInformationStorageService storageService,
        IMessageManager messageManager,
        IMonitoringDeviceService monitoringDeviceService,
        IAuthenticationHandler authenticationHandler)
        : base(true)
    {
        _storageService = storageService;
        _messageManager = messageManager;
        _monitoringDeviceService = monitoringDeviceService;
        DisplayName = LocalizedStrings.MonitoringEinstellungen;
        Image = new BitmapImage(ResourceLinks.MonDashboard16);
        // Offers every value of the enum as a choice, in declaration order, so a new mode appears
        // in the list without changes here.
        CheckResultKeepModes = Enum.GetValues(typeof(MonCheckResultKeepMode)).Cast<MonCheckResultKeepMode>().ToObservableCollection();
        InitCommands();
        // The refresh interval is read synchronously here, unlike the remote settings, which are
        // not loaded until Initialize runs.
        DashboardRefreshInterval = LoadRefreshInterval();

        // Blocks the constructor until the rights check finishes; the page is enabled only when
        // the check succeeds.
        var hasRightForDashboardSettings = authenticationHandler.HasRight(20800083).WaitAndUnwrapException();
        IsEnabled = hasRightForDashboardSettings.IsSuccess;
    }

    public ICommand AddShortcutToAutostartCommand { get; set; }
    public ICommand RemoveShortcutFromAutostartCommand { get; set; }

    public ExcludedWinServiceViewModel ExcludedWinServiceViewModel
    {
        get => _excludedWinServiceViewModel;
        set => Set(ref _excludedWinServiceViewModel, value);
    }

    public AntivirusSensorSettingsViewModel AntivirusSensorSettingsViewModel
    {
        get => _antivirusSensorSettingsViewModel;
        set => Set(ref _antivirusSensorSettingsViewModel, value);
    }

    public IgnoredMonCheckErrorMessagesViewModel IgnoredMonCheckErrorMessagesViewModel
    {
        get => _ignoredMonCheckErrorMessagesViewModel;
        set => Set(ref _ignoredMonCheckErrorMessagesViewModel, value);
    }

    public int DashboardRefreshInterval
    {
        get => _dashboardRefreshInterval;
        set => Set(ref _dashboardRefreshInterval, value);
    }

    public int LastContactWarning
    {
        get => _lastContactWarning;
        set => Set(ref _lastContactWarning, value);
    }

    public int LastContactError
    {
        get => _lastContactError;
        set => Set(ref _lastContactError, value);
    }
    public MonCheckResultKeepMode CheckResultKeepMode
    {
        get => _checkResultKeepMode;
        set => Set(ref _checkResultKeepMode, value);
    }
    public ObservableCollection<MonCheckResultKeepMode> CheckResultKeepModes { get; set; }

    /// <summary>
    /// Returns the stored interval with a floor of 60: missing data or a stored 30 gives 60, and a
    /// stored 120 gives 120.
    /// </summary>
    private int LoadRefreshInterval()
    {
        var data = _storageService.LoadLocalInformation<MonitoringSettingsModel>();
        if (data == null || data.RefreshInterval < 60)
        {
            return 60;
        }

        return data.RefreshInterval;
    }

    private void InitCommands()
    {
        // Both can-execute checks test the same shortcut path, so for any state of that file
        // exactly one of the two commands is enabled.
        AddShortcutToAutostartCommand = new DelegateCommand(AddShortcutToAutostart, ValidateShortcut);
        RemoveShortcutFromAutostartCommand = new DelegateCommand(RemoveShortcutFromAutostart, ValidateShortcutExists);
    }

    private bool ValidateShortcut()
    {
        var productName = _productName;
        var shortCutPath = Path.Combine(_startUpFolderPath, productName);
        return !File.Exists(shortCutPath);
    }

    private bool ValidateShortcutExists()
    {
        var productName = _productName;
        var shortCutPath = Path.Combine(_startUpFolderPath, productName);
        return File.Exists(shortCutPath);
    }

    private void RemoveShortcutFromAutostart()
    {
        var productName = _productName;
        var shortCutPath = Path.Combine(_startUpFolderPath, productName);
        try
        {
            // Any deletion error is swallowed, so the command gives no feedback when the shortcut
            // cannot be removed.
            File.Delete(shortCutPath);
        }
        catch
        {
            //ignored
        }
    }

    /// <summary>
    /// Creates the shortcut by running rundll32 with advpack's LaunchINFSection and an action line
    /// that names the target .lnk path and a CreateShortcut call with the executable path and its
    /// start folder.
    /// </summary>
    private void AddShortcutToAutostart()
    {
        var regString = "[ACTIONS]" +
                        $"\"{Path.Combine(_startUpFolderPath, _productName)}\"=CreateShortcut(\"{forms.Application.ExecutablePath}\", \"\", \"{forms.Application.StartupPath}\", \"\", \"\")";

        // Every backslash in the action string is doubled before it is appended to the arguments,
        // and a closing quote is added after it.
        var startInfo = new ProcessStartInfo
        {
            FileName = "rundll32.exe",
            Arguments =
                "advpack.dll, LaunchINFSection c:\\windows\\system32\\drivers\\etc\\user.inf, Section.1, " +
                regString.Replace(@"\", "\\\\") + '"',
            CreateNoWindow = true,
            UseShellExecute = false,
            RedirectStandardError = true
        };
        // Returns as soon as rundll32 is started, without waiting for it to exit or checking its
        // outcome.
        Process.Start(startInfo);
    }

    private async Task LoadLastContactSettings()
    {
        var result = await _monitoringDeviceService.GetMonSettings();
        // When the service returns no data, the defaults apply: 5 for the warning, 10 for the
        // error and CacheLastMode for the keep mode.
        LastContactWarning = result.Data?.LastContactWarning ?? 5;
        LastContactError = result.Data?.LastContactError ?? 10;
        CheckResultKeepMode = result.Data?.CheckResultKeepMode ?? MonCheckResultKeepMode.CacheLastMode;
    }

    /// <summary>
    /// Each of these three methods resolves its child view model from the Caliburn.Micro IoC
    /// container and assigns it to the bindable property before awaiting the child's own
    /// Initialize.
    /// </summary>
    private async Task InitializeExcludedServicesView()
    {
        var vm = Caliburn.Micro.IoC.Get<ExcludedWinServiceViewModel>();
        ExcludedWinServiceViewModel = vm;
        await vm.Initialize();
    }

    private async Task InitializeAntivirusSensorView()
    {
        var vm = Caliburn.Micro.IoC.Get<AntivirusSensorSettingsViewModel>();
        AntivirusSensorSettingsViewModel = vm;
        await vm.Initialize();
    }
    private async Task InitializeIgnoredMonCheckErrorMessagesView()
    {
        var vm = Caliburn.Micro.IoC.Get<IgnoredMonCheckErrorMessagesViewModel>();
        IgnoredMonCheckErrorMessagesViewModel = vm;
        await vm.Initialize();
    }

    public override async Task<Result> AcceptChanges()
    {
        // Applies the same floor of 60 as loading and writes the value back to the property: 45
        // becomes 60, and 90 stays 90.
        DashboardRefreshInterval = DashboardRefreshInterval > 60 ? DashboardRefreshInterval : 60;
        // Saved locally before the remote call, so the interval persists even if the service save
        // fails or throws.
        _storageService.SaveLocalInformation(new MonitoringSettingsModel
        {
            RefreshInterval = DashboardRefreshInterval
        });

        // Only an exact zero is replaced by a default (10 for the error, 5 for the warning); any
        // other value, including a negative one, is sent as entered.
        var acceptResult = await _monitoringDeviceService.SaveOrUpdateMonSettings(new MonSettingDTO
        {
            LastContactError = LastContactError == 0 ? 10 : LastContactError,
            LastContactWarning = LastContactWarning == 0 ? 5 : LastContactWarning,
            CheckResultKeepMode = CheckResultKeepMode
        });
        return acceptResult;
    }

    protected override string[] GetTags()
    {
        // nameof yields the resource key identifiers, not the localized text, so the tags are the
        // same in every language.
        return
        [
            nameof(LocalizedStrings.Monitoring), nameof(LocalizedStrings.Dashboard), nameof(LocalizedStrings.Dienste),
            nameof(LocalizedStrings.Antivirus), nameof(LocalizedStrings.FehlermeldungenIgnorieren)
        ];
    }

    public override async Task Initialize()
    {
        // Steps run one after another: the thresholds load first, then the three child pages, and
        // the base initialization runs last.
        await LoadLastContactSettings();
        await InitializeExcludedServicesView();
        await InitializeAntivirusSensorView();
        await InitializeIgnoredMonCheckErrorMessagesView();
        await base.Initialize();
    }
}
