/*
 * Drives the confirmation dialog for a customer sync. The caller awaits Initialize, which loads
 * LastSync and returns this instance, and then shows it as a dialog. The command first asks a
 * Yes/No question. On Yes the sync runs in the background while IsLoading is raised. A failure
 * shows the result message and keeps the dialog open; success closes it with true, so the opener
 * refreshes its own LastSync.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.BradefenConnection;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Bradefen;

public class StartCustomerSyncWarningViewModel : Screen
{
    private readonly IAppSettingsService _appSettingsService;

    private readonly IBradefenConnectionService _bradefenConnectionService;

    private readonly IMessageManager _messageManager;

    public StartCustomerSyncWarningViewModel(IAppSettingsService appSettingsService
        , IBradefenConnectionService bradefenConnectionService
        , IMessageManager messageManager)
    {
        _appSettingsService = appSettingsService;
        _bradefenConnectionService = bradefenConnectionService;
        _messageManager = messageManager;
        StartCustomerSyncCommand = new DelegateCommand(StartCustomerSync);
    }

    private void StartCustomerSync()
    {
        var userResult = _messageManager.Show(LocalizedStrings.Kunden_Sync_jetzt_starten,
                                              LocalizedStrings.c_entron_Kunden_Sync,
                                              MessageBoxButton.YesNo,
                                              MessageBoxImage.Question);

        // Any answer other than Yes ends here without syncing.
        if (userResult != MessageBoxResult.Yes)
            return;

        // Fire-and-forget keeps the command handler synchronous. Errors are reported inside
        // SyncBradefenCustomers rather than to the caller.
        SyncBradefenCustomers().Forget();
    }

    private async Task SyncBradefenCustomers()
    {
        // The helper receives a setter for IsLoading and is disposed when this method leaves, both
        // on the error return and after closing.
        using var helper = IsLoadingHelper.Set(x => IsLoading = x);

        var result = await _bradefenConnectionService.SyncBradefenCustomers();

        if (!result.IsSuccess)
        {
            _messageManager.ShowError(result.Message, "Synchronizing Customers failed.");
            return;
        }

        // Within this class, only this call closes the dialog with a true result.
        await TryCloseAsync(true);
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

    private bool _isLoading;

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    public ICommand StartCustomerSyncCommand { get; set; }

    public async Task<StartCustomerSyncWarningViewModel> Initialize()
    {
        LastSync = await _appSettingsService.GetLastExecutionOfCustomerSync();
        return this;
    }
}
