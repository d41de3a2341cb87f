/*
 * Edit view model for an event log check. On create it builds a new Eventlog check with the normal
 * interval and an empty input. On edit it parses the check's stored JSON into the shared
 * EventlogCheckInput and copies it onto a fresh UI input. Both paths then fetch the event log
 * providers and types from the device's event log service at the same time. Saving requires a
 * non-blank log name. The event id filter is edited through commands that read the
 * EventIdToAddToFilter and SelectedEventIdFilter properties.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.EventlogCheck;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks.EventLogCheck;

public class MonEventLogCheckEditViewModel : MonCheckEditBaseViewModel
{
    private MonEventlogCheckInput _checkInput;
    private BindableCollection<string> _eventlogTypes;
    private BindableCollection<string> _providers;

    /// <summary>
    /// Nullable so that an empty input box means there is nothing to add; AddEventId resets it to
    /// null after each add.
    /// </summary>
    private int? _eventIdToAddToFilter;

    public MonEventLogCheckEditViewModel()
    {
        ClearTypeSelectionCommand = new DelegateCommand(ClearTypeSelection);
        AddEventIdCommand = new DelegateCommand(AddEventId);
        RemoveSelectedEventIdCommand = new DelegateCommand(RemoveSelectedEventId);
    }

    public ICommand ClearTypeSelectionCommand { get; }

    public ICommand AddEventIdCommand { get; }

    public ICommand RemoveSelectedEventIdCommand { get; }

    public MonEventlogCheckInput CheckInput
    {
        get => _checkInput;
        set => Set(ref _checkInput, value);
    }

    protected override string CheckName => LocalizedStrings.MonEventLogCheckEditViewModel_EventLogCheck;
    protected override MonCheckInputBase MonCheckInput => CheckInput;
    /// <summary>
    /// This check has no self-healing settings to edit.
    /// </summary>
    protected override MonSelfHealingInputBase MonSelfHealInput => null;
    public BindableCollection<string> Providers
    {
        get => _providers;
        set => Set(ref _providers, value);
    }


    public BindableCollection<string> EventlogTypes
    {
        get => _eventlogTypes;
        set => Set(ref _eventlogTypes, value);
    }


    public int? EventIdToAddToFilter
    {
        get => _eventIdToAddToFilter;
        set => Set(ref _eventIdToAddToFilter, value);
    }

    /// <summary>
    /// A plain auto-property with no change notification: the view can write it, but setting it
    /// from code does not update the UI.
    /// </summary>
    public int? SelectedEventIdFilter { get; set; }

    /// <summary>
    /// Check and CheckInput are assigned before the await, so the bound view already has an input
    /// object while the lookups run.
    /// </summary>
    protected override async void OnInitCreate()
    {
        Check = new MonCheck(MonCheckType.Eventlog, MonCheckInterval.Normal);
        CheckInput = new MonEventlogCheckInput();
        await LoadData();
    }

    public override async void OnInitEdit()
    {
        CheckInput = new MonEventlogCheckInput();
        // Check must already hold this check's JSON when edit initialization runs.
        CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<EventlogCheckInput>(Check.CheckInput));
        await LoadData();
    }

    private async Task LoadData()
    {
        // Both lookups run concurrently, and WhenAll completes only after both have finished.
        await Task.WhenAll(LoadProviders(), LoadEventlogTypes());
    }

    private async Task LoadProviders()
    {
        // Zero means there is no device, so providers are skipped and Providers keeps its current
        // value, which is null if it was never set.
        if (deviceI3D == 0)
        {
            return;
        }
        Result<List<string>> providersResult = await IoC.Get<IAssetManagementEventlogService>().GetEventlogProviders(deviceI3D);
        // An error result leaves the collection unchanged and shows nothing to the user.
        if (!providersResult.IsError)
        {
            Providers = new BindableCollection<string>(providersResult.Data);
        }
    }

    private async Task LoadEventlogTypes()
    {
        // A zero device id is sent as null instead of 0, so types are still requested when there
        // is no device.
        AssetManagementDeviceEventLogTypeFilter filter = new()
        {
            DeviceI3D = deviceI3D != 0 ? deviceI3D : null
        };

        Result<List<AssetManagementDeviceEventLogTypeDTO>> eventlogFilterResult = await IoC.Get<IAssetManagementEventlogService>().GetAssetManagementDeviceEventLogTypeByFilter(filter);
        if (!eventlogFilterResult.IsError)
        {
            // Duplicate names are removed and the rest sorted; for example, System, Application,
            // System becomes Application, System.
            EventlogTypes = new BindableCollection<string>(eventlogFilterResult.Data.Select(eventlogtype => eventlogtype.EventLogType).Distinct().OrderBy(x => x));
        }
    }

    protected override bool CanSave()
    {
        // A log name made only of spaces counts as empty and blocks saving with a visible warning.
        if (string.IsNullOrWhiteSpace(CheckInput.LogName))
        {
            WarningText = LocalizedStrings.MonEventLogCheckEditViewModel_CanSave_DerLogNameDarfNichtLeerSein;
            return false;
        }

        WarningText = LocalizedStrings.A0;
        return true;
    }
        
    private void ClearTypeSelection()
    {
        CheckInput.EventLevel = null;
    }

    private void AddEventId()
    {
        // Runs even when there is nothing to add, so after any call EventIdFilter is not null. Ids
        // are not checked for duplicates, so adding 4624 twice stores it twice.
        CheckInput.EventIdFilter ??= new ObservableCollection<int>();
        
        if (EventIdToAddToFilter == null)
        {
            return;
        }
            
        CheckInput.EventIdFilter.Add(EventIdToAddToFilter.Value);
        EventIdToAddToFilter = null;
    }

    private void RemoveSelectedEventId()
    {
        if (SelectedEventIdFilter == null)
        {
            return;
        }
        var idFilters = CheckInput.EventIdFilter;
        if (idFilters == null)
        {
            return;
        }
        // Each stored id is compared with the current selection; nothing happens without a
        // selection or a filter list.
        idFilters.RemoveWhere(x => x == SelectedEventIdFilter);
    }
}
