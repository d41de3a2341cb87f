/*
 * Conducts the notification settings screen, which has an assignment part and a configuration
 * part. It exposes a reload command that refreshes whichever part is flagged as active. The
 * constructor creates the assignment view model directly, resolves the configuration view model
 * from the IoC container, and then builds the command. Initialize must be called after
 * construction to hand this conductor to both children. The two ActiveItemIs flags are only stored
 * here and must be set from outside for a reload to load anything.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings;

public class NotificationSettingsViewModel : Conductor<object>
{
    private NotificationSettingsAssignmentViewModel _notificationSettingsAssignmentViewModel;
    private NotificationSettingsConfigurationViewModel _notificationSettingsConfigurationViewModel;
    public ICommand ReloadDataCommand { get; private set; }
    
    public NotificationSettingsViewModel()
    {
        DisplayName = LocalizedStrings.Benachrichtigungseinstellungen;
        NotificationSettingsAssignmentViewModel = new();
        // IoC.Get resolves the configuration view model from the container, unlike the assignment
        // view model, which is created with new.
        NotificationSettingsConfigurationViewModel = IoC.Get<NotificationSettingsConfigurationViewModel>();
        WaitContent = "";
        IsLoading = false;
        InitiateCommands();
    }
    
    private bool _isLoading;

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }
    
    private string _waitContent;

    public string WaitContent
    {
        get => _waitContent;
        set => Set(ref _waitContent, value);
    }


    private bool _activeItemIsApplicationViewModel;

    public bool ActiveItemIsApplicationViewModel
    {
        get => _activeItemIsApplicationViewModel;
        set => Set(ref _activeItemIsApplicationViewModel, value);
    }
    
    private bool _activeItemIsConfigurationViewModel;

    public bool ActiveItemIsConfigurationViewModel
    {
        get => _activeItemIsConfigurationViewModel;
        set => Set(ref _activeItemIsConfigurationViewModel, value);
    }

    
    public NotificationSettingsAssignmentViewModel NotificationSettingsAssignmentViewModel
    {
        get => _notificationSettingsAssignmentViewModel;
        set => Set(ref _notificationSettingsAssignmentViewModel, value);
    }
    
    public NotificationSettingsConfigurationViewModel NotificationSettingsConfigurationViewModel
    {
        get => _notificationSettingsConfigurationViewModel;
        set => Set(ref _notificationSettingsConfigurationViewModel, value);
    }

    public void Initialize()
    {
        NotificationSettingsAssignmentViewModel.Initialize(this);
        // Forget starts the configuration's async initialization without awaiting it, so
        // Initialize returns before that load finishes.
        NotificationSettingsConfigurationViewModel.Initialize(new NotificationSettingsConfigurationInitParams(this)).Forget();
    }
    
    
    private void InitiateCommands()
    {
        // AsyncCommand wraps ReloadData so the command can await it.
        ReloadDataCommand = new AsyncCommand(ReloadData);
    }
    
    /// <summary>
    /// The wait text and IsLoading are set before anything is awaited. If both ActiveItemIs flags
    /// are false, no data is loaded.
    /// </summary>
    private async Task ReloadData()
    {
        WaitContent = LocalizedStrings.AktualisiereDaten;
        IsLoading = true;

        if (ActiveItemIsApplicationViewModel)
        {
            await NotificationSettingsAssignmentViewModel.LoadAllData();
            // IsLoaded is set to false only after LoadAllData has completed.
            NotificationSettingsAssignmentViewModel.IsLoaded = false;
        }

        // This is not an else branch. If both flags are true, both parts reload one after the
        // other, assignment first.
        if (ActiveItemIsConfigurationViewModel)
        {
            await NotificationSettingsConfigurationViewModel.Reload();
        }
    }
}
