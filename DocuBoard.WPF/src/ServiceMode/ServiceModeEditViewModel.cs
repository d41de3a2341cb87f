/*
 * Backs a dialog that edits one maintenance-mode record. The caller passes the record to
 * Initialize, and the view binds to ServiceMode and to the three option lists filled in the
 * constructor. The Save command sends the record to the service and closes the dialog with true,
 * while Cancel closes it with false. After a successful save, ServiceMode holds the copy built
 * from the service's response rather than the object that was passed in, so callers read it back
 * once the dialog returns.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using Bradefen.Interfaces.Time;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Checklist;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DocuBoard.WPF.Views.General;

namespace DocuBoard.WPF.Views.ServiceMode;

public class ServiceModeEditViewModel : Screen
{
    private readonly IMonServiceModeService _monServiceModeService;

    private MonServiceMode _serviceMode;
    private ObservableCollection<RecurrenceDayOption> _dayOptions;
    private ObservableCollection<ChecklistRecurrenceDaySeedOption> _daySeedOptions;
    private ObservableCollection<TimingSettingsIntervalKinds> _intervals;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceModeEditViewModel"/> class.
    /// </summary>
    public ServiceModeEditViewModel(IMonServiceModeService monServiceModeService)
    {
        DisplayName = LocalizedStrings.ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus;

        _monServiceModeService = monServiceModeService;

        // Commands are created before any record is set, and CanSave copes with a null ServiceMode
        // through its null-conditional checks.
        InitCommands();

        // Only seconds, minutes and hours are offered as interval units, while the two day lists
        // below take every value their enums define.
        Intervals = [TimingSettingsIntervalKinds.sec, TimingSettingsIntervalKinds.min, TimingSettingsIntervalKinds.h];
        DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>().ToObservableCollection();
        DayOptions = Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>().ToObservableCollection();
    }

    /// <summary>
    /// Gets or sets the save command.
    /// </summary>
    public ICommand SaveCommand { get; set; }

    /// <summary>
    /// Gets or sets the cancel command.
    /// </summary>
    public ICommand CancelCommand { get; set; }

    /// <summary>
    /// Gets or sets the service mode.
    /// </summary>
    public MonServiceMode ServiceMode
    {
        get => _serviceMode;
        set
        {
            Set(ref _serviceMode, value);
        }
    }

    public ObservableCollection<RecurrenceDayOption> DayOptions
    {
        get => _dayOptions;
        set
        {
            Set(ref _dayOptions, value);
        }
    }

    public ObservableCollection<ChecklistRecurrenceDaySeedOption> DaySeedOptions
    {
        get => _daySeedOptions;
        set
        {
            Set(ref _daySeedOptions, value);
        }
    }

    public ObservableCollection<TimingSettingsIntervalKinds> Intervals
    {
        get => _intervals;
        set
        {
            Set(ref _intervals, value);
        }
    }

    /// <summary>
    /// Initializes the specified service mode.
    /// </summary>
    /// <param name="serviceMode">The service mode.</param>
    public void Initialize(MonServiceMode serviceMode)
    {
        // The object is used as given, so edits in the dialog change it directly; the management
        // screen passes a copy when editing an existing mode.
        ServiceMode = serviceMode;
    }

    private void InitCommands()
    {
        SaveCommand = new AsyncCommand(Save, CanSave);
        CancelCommand = new DelegateCommand(Cancel);
    }

    private async Task Save()
    {
        // The single record is converted to a DTO and wrapped in a one-item list for the batch
        // save call, and the first item of the response then replaces ServiceMode.
        var result = await _monServiceModeService.SaveOrUpdateMonServiceMode(ServiceMode.ToDto().ObjectToList());
        ServiceMode = new MonServiceMode(result.Data.FirstOrDefault());

        // Closing with true tells the caller to pick up the saved ServiceMode.
        await TryCloseAsync(true);
    }

    private bool CanSave()
    {
        // Saving needs a non-blank name plus both a start and an end time; for example, a name of
        // three spaces keeps the command disabled.
        return !string.IsNullOrWhiteSpace(ServiceMode?.Name)
               && ServiceMode?.TimingSetting?.StartTime != null
               && ServiceMode?.TimingSetting?.EndTime != null;
    }

    private void Cancel()
    {
        // Closing with false makes the caller discard the dialog.
        TryCloseAsync(false);
    }
}
