/*
 * Holds the state of the customer sync settings page: the web service URL, the sync flag and the
 * time of the last customer sync. Initialize fills all three and reads LastSync from the app
 * settings service. StartCustomerSyncCommand shows the sync warning dialog. It reloads LastSync
 * only when that dialog closes with true, which happens after a successful sync.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Bradefen;

public class BradefenSettingsViewModel : BaseViewModel
{
    private readonly IWindowManager _windowManager;

    private readonly IAppSettingsService _appSettingsService;

    public BradefenSettingsViewModel(IWindowManager windowManager, IAppSettingsService appSettingsService)
    {
        _windowManager = windowManager;
        _appSettingsService = appSettingsService;
        StartCustomerSyncCommand = new AsyncCommand(StartCustomerSync);
    }

    public async Task Initialize(string webServiceUrl, bool useBradefenCustomerSync)
    {
        WebServiceUrl = webServiceUrl;
        UseBradefenCustomerSync = useBradefenCustomerSync;
        LastSync = await _appSettingsService.GetLastExecutionOfCustomerSync();
    }

    private async Task StartCustomerSync()
    {
        // Initialize on the warning view model loads its own LastSync and returns the same
        // instance, so the result can be passed straight to the dialog.
        var customerSyncWarningViewModel = await IoC.Get<StartCustomerSyncWarningViewModel>().Initialize();
        var result = await _windowManager.ShowDialogAsync(customerSyncWarningViewModel, settings: WindowSettings.WithSize(300, 250, 300, 250));

        // A null dialog result or false counts as no sync, so LastSync keeps its current value.
        if (result.GetValueOrDefault())
            LastSync = await _appSettingsService.GetLastExecutionOfCustomerSync();
    }

    private string _webServiceUrl;

    public string WebServiceUrl
    {
        get => _webServiceUrl;
        set => Set(ref _webServiceUrl, value);
    }

    private DateTime? _lastSync;

    /// <summary>
    /// Last time the Customer Sync was executed
    /// </summary>
    public DateTime? LastSync
    {
        get => _lastSync;
        set => Set(ref _lastSync, value);
    }

    private bool _useBradefenCustomerSync;

    public bool UseBradefenCustomerSync
    {
        get => _useBradefenCustomerSync;
        set => Set(ref _useBradefenCustomerSync, value);
    }

    public ICommand StartCustomerSyncCommand { get; set; }
}
