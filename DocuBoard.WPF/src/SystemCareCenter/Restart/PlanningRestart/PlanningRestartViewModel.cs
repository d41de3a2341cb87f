/*
 * Collects restart or shutdown settings for a set of devices and, once the user confirms, saves
 * one non-repeating device-restart job per device through the job service. The constructor sets
 * defaults and wires the commands. The caller must pass the device list to Initialize before Save
 * runs. The bound properties feed both the serialized job input and the job's start time. The
 * screen closes with true after a save and with false on abort.
 */
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using RMM.Agent.Shared.MonJobs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.SystemCareCenter.Restart.PlanningRestart;

public class PlanningRestartViewModel : Screen
{
    private readonly IMessageManager _messageManager;
    private readonly IMonJobService _monJobService;
    /// <summary>
    /// Set only by Initialize; Save loops over it, so saving before Initialize throws on the null
    /// list.
    /// </summary>
    private List<int> _deviceI3Ds;

    private RestartRequestDelaySettings _restartRequestDelay = RestartRequestDelaySettings.TwoHours;
    private bool _requestRestart;
    private DateTime _restartDateTime;
    private string _restartMessage;
    private bool _restartWindow;
    private bool _shutdown;
    private ObservableCollection<RestartRequestDelaySettings> _restartRequestDelayOptions;

    public PlanningRestartViewModel(IMessageManager messageManager, IMonJobService monJobService)
    {
        _messageManager = messageManager;
        _monJobService = monJobService;
        DisplayName = LocalizedStrings.PlanningRestartViewModel_PlanningRestart;
        InitCommands();

        // Five minutes ahead so CanSave starts out true; if the screen stays open past that moment
        // without a change, saving is refused.
        RestartDateTime = DateTime.Now.AddMinutes(5);
        // Delay choices offered for selection; the field's TwoHours default is among them.
        RestartRequestDelayOptions = new ObservableCollection<RestartRequestDelaySettings>
        {
            RestartRequestDelaySettings.Never,
            RestartRequestDelaySettings.OneHour,
            RestartRequestDelaySettings.TwoHours,
            RestartRequestDelaySettings.FourHours,
            RestartRequestDelaySettings.EightHours
        };
    }

    public ICommand AbortCommand { get; private set; }
    public ICommand SaveCommand { get; private set; }

    public bool RequestRestart
    {
        get => _requestRestart;
        set => Set(ref _requestRestart, value);
    }

    public bool Shutdown
    {
        get => _shutdown;
        set => Set(ref _shutdown, value);
    }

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

    public DateTime RestartDateTime
    {
        get => _restartDateTime;
        set => Set(ref _restartDateTime, value);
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

    /// <summary>
    /// Gate for SaveCommand: the start time must still lie in the future, judged against the local
    /// clock whenever the command re-checks it.
    /// </summary>
    public bool CanSave()
    {
        return RestartDateTime > DateTime.Now;
    }

    private void InitCommands()
    {
        AbortCommand = new DelegateCommand(Abort);
        SaveCommand = new AsyncCommand(Save, CanSave);
    }

    private void Abort()
    {
        // Not awaited; the false result tells the caller nothing was saved, unlike the true passed
        // after a successful save.
        TryCloseAsync(false);
    }

    private async Task Save()
    {
        // Any answer other than Yes leaves the settings unsaved and the screen open.
        var messageResult = _messageManager.Show(LocalizedStrings.MonDeviceRestartViewModel_Save_Möchten_Sie_wirklich_den_Neustart_für_das_Gerät_konfigurieren_,
            LocalizedStrings.MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten, System.Windows.MessageBoxButton.YesNo);

        if (messageResult != System.Windows.MessageBoxResult.Yes)
        {
            return;
        }

        var requests = new List<SaveMonJobRequest>();

        // One request per entry, so an empty list sends an empty batch and a repeated id yields a
        // repeated job.
        foreach (var deviceI3D in _deviceI3Ds)
        {
            // Each job carries the restart options as a JSON string of DeviceRestartJobInput built
            // from the current property values. Its timing has Repeat off, no weekdays, no
            // interval and no end time, so it runs once at RestartDateTime.
            requests.Add(new SaveMonJobRequest
            {
                Job = new TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDTO
                {
                    DeviceI3D = deviceI3D,
                    Name = Common.Messages.PC_NEUSTART,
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
                    TimingSetting = new TaldaLia.Bradefen.WebServices.Entities.Time.TimingSettingDTO()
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
                        EndTime = null,

                    },
                    Tags = Common.Messages.TAG_AUSGEFUEHRTE_JOBS,
                    IsDeactivated = false,
                    ExecuteOnStartup = false,
                }
            });
        }

        // All jobs go out in one call; the screen closes only after it completes, so if the call
        // throws the screen stays open.
        await _monJobService.SaveOrUpdateMonJobs(requests);
        await TryCloseAsync(true);
    }

    public void Initialize(List<int> deviceI3Ds)
    {
        // Keeps the caller's list reference, so later changes to that list are seen by Save.
        _deviceI3Ds = deviceI3Ds;

    }

}
