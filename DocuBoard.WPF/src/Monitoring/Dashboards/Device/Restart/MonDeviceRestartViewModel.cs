/*
 * Drives a dialog that schedules a one-time restart or shutdown of a device as a monitoring job.
 * The caller sets the target device through Initialize before the user saves. The user edits
 * flags, a message, a delay choice and a start time through the bound properties, and SaveCommand
 * is enabled only while that time lies in the future. Save asks for confirmation, packs the
 * options as JSON into a non-repeating DeviceRestart job starting at RestartDateTime, submits it
 * through the job service and closes the dialog with a true result.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.Time;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.Time;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using RMM.Agent.Shared.MonJobs;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.Restart;

public sealed class MonDeviceRestartViewModel : Screen
{
    private readonly IMessageManager _messageManager;
    private readonly IMonJobService _monJobService;
    private DateTime _restartDateTime;
    private int _deviceI3D;
    private bool _requestRestart;
    private bool _shutdown;
    private bool _restartWindow;
    private string _restartMessage;
    /// <summary>
    /// The preselected delay is one of the five choices the constructor puts into
    /// RestartRequestDelayOptions.
    /// </summary>
    private RestartRequestDelaySettings _restartRequestDelay = RestartRequestDelaySettings.Delay30;
    private ObservableCollection<RestartRequestDelaySettings> _restartRequestDelayOptions;

    public MonDeviceRestartViewModel(IMessageManager messageManager, IMonJobService monJobService)
    {
        _messageManager = messageManager;
        _monJobService = monJobService;

        DisplayName = LocalizedStrings.MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten;

        RestartRequestDelayOptions = new(new[]
        {
            RestartRequestDelaySettings.Delay0,
            RestartRequestDelaySettings.Delay15,
            RestartRequestDelaySettings.Delay30,
            RestartRequestDelaySettings.Delay60,
            RestartRequestDelaySettings.Delay120
        });

        InitCommands();

        // The default start is five minutes ahead so that CanSave passes when the dialog opens.
        RestartDateTime = DateTime.Now.AddMinutes(5);
        // The field already defaults to false, so Set reports no change here and raises no
        // notification.
        Shutdown = false;
    }

    #region Commands

    public ICommand AbortCommand { get; private set; }
    public ICommand SaveCommand { get; private set; }

    #endregion

    #region BindingProperties

    public bool RequestRestart
    {
        get => _requestRestart;
        set => Set(ref _requestRestart, value);
    }

    public bool Shutdown
    {
        get => _shutdown;
        set
        {
            // ActionButtonText is computed from Shutdown, so the button label is refreshed only
            // when Set reports an actual change.
            if (Set(ref _shutdown, value)) NotifyOfPropertyChange(nameof(ActionButtonText));
        }
    }

    public string ActionButtonText => Shutdown ? LocalizedStrings.MonDeviceRestartView_Herunterfahren : LocalizedStrings.Neustarten;

    public bool ShowRestartWindow
    {
        get => _restartWindow;
        set => Set(ref _restartWindow, value);
    }

    public string RestartMessage
    {
        get => _restartMessage;
        set => Set(ref _restartMessage, value);
    }

    public RestartRequestDelaySettings RestartRequestDelay
    {
        get => _restartRequestDelay;
        set => Set(ref _restartRequestDelay, value);
    }

    public ObservableCollection<RestartRequestDelaySettings> RestartRequestDelayOptions
    {
        get => _restartRequestDelayOptions;
        set => Set(ref _restartRequestDelayOptions, value);
    }

    public DateTime RestartDateTime
    {
        get => _restartDateTime;
        set => Set(ref _restartDateTime, value);
    }

    #endregion

    #region ValidationMethods

    /// <summary>
    /// This compares against the local clock on each evaluation. A time that was valid can
    /// therefore fail if the dialog stays open past it, until the user moves the time forward.
    /// </summary>
    public bool CanSave() => RestartDateTime > DateTime.Now;

    #endregion

    #region Methods

    private void InitCommands()
    {
        AbortCommand = new DelegateCommand(Abort);
        // Save runs asynchronously and is enabled only while CanSave returns true.
        SaveCommand = new AsyncCommand(Save, CanSave);
    }

    private void Abort()
    {
        // Closes the dialog with a false result and saves nothing. The returned task is not
        // awaited.
        TryCloseAsync(false);
    }

    private async Task Save()
    {
        MessageBoxResult result = _messageManager.Show(
            LocalizedStrings.MonDeviceRestartViewModel_Save_Möchten_Sie_wirklich_den_Neustart_für_das_Gerät_konfigurieren_,
            LocalizedStrings.MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten, MessageBoxButton.YesNo);

        // Any answer other than Yes leaves the dialog open and creates no job.
        if (result != MessageBoxResult.Yes) return;

        // The restart options travel as a JSON string in CommandValue. The timing setting turns
        // off repetition, interval and every weekday, so the job runs once at StartTime.
        MonJobDTO monJobDto = new()
        {
            DeviceI3D = _deviceI3D,
            Name = ConstantsDocuBoardUi.NeustartAgent,
            JobType = MonJobType.DeviceRestart,
            Script = null,
            CommandValue = JsonConvert.SerializeObject(new DeviceRestartJobInput()
            {
                RequestRestart = RequestRestart,
                RestartRequestDelay = RestartRequestDelay,
                Shutdown = Shutdown,
                RestartMessage = RestartMessage,
                ShowRestartWindow = ShowRestartWindow
            }),
            TimingSetting = new()
            {
                Repeat = false,
                Interval = null,
                SelectedDayOption = null,
                DaySeedOption = null,
                Monday = false,
                Tuesday = false,
                Wednesday = false,
                Thursday = false,
                Friday = false,
                Saturday = false,
                Sunday = false,
                StartTime = RestartDateTime,
                EndTime = null
            },
            Tags = ConstantsDocuBoardUi.Empty,
            IsDeactivated = false,
            ExecuteOnStartup = false
        };

        // The service takes a list of job wrappers, and here that list holds just the new job. No
        // result is inspected before the dialog closes with true.
        await _monJobService.SaveOrUpdateMonJobs(new() { new() { Job = monJobDto } });

        await TryCloseAsync(true);
    }

    /// <summary>
    /// Must be called before Save so the job targets the right device, because _deviceI3D is read
    /// only when the job is built.
    /// </summary>
    public void Initialize(int deviceI3D)
    {
        _deviceI3D = deviceI3D;
    }
    #endregion
}
