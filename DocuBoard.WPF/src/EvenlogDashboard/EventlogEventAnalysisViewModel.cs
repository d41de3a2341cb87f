/*
 * Loads the selected customer's event IDs from the asset management eventlog service and arranges
 * them into a three-level tree of severity, provider and event ID. Selecting a third-level node
 * loads its occurrences, filtered by customer, event, provider, severity and an optional period,
 * and derives from them the distinct devices, a per-day count series and the stored description,
 * which the save command writes back. The setters of SelectedCustomer, SelectedEvent and
 * SelectedDate start these loads without awaiting them, so a load can still be running when the
 * next one starts. IsLoading and LoadingContent report progress while a load runs.
 * SaveOptionalDescriptionCommand exists only after Initialize or CreateCommands has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Events;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement;
using TaldaLia.Bradefen.WebServices.Entities.Eventlog;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.EvenlogDashboard;

public class EventlogEventAnalysisViewModel : Screen
{
    private CustomerPreviewDTO _selectedCustomer;
    private ObservableCollection<EventlogAnalysisEventTreeItemViewModel> _allEvents;
    private EventlogAnalysisEventTreeItemViewModel _selectedEvent;
    private bool _isLoading;
    private string _loadingContent;
    /// <summary>
    /// Occurrence standing for the device picked in the device list; its setter refills
    /// _selectedDeviceEvents.
    /// </summary>
    private AssetManagementEventlogDTO _selectedDeviceEvent;
    private AssetManagementEventlogDescriptionDTO _currentEventDescription;
    /// <summary>
    /// Occurrences of the selected event on the device of _selectedDeviceEvent only.
    /// </summary>
    private ObservableCollection<AssetManagementEventlogDTO> _selectedDeviceEvents;
    private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeData;
    /// <summary>
    /// One occurrence per distinct DeviceI3D, used as the device list.
    /// </summary>
    private ObservableCollection<AssetManagementEventlogDTO> _selectedEventDevices;
    /// <summary>
    /// Every occurrence returned for the selected event and period.
    /// </summary>
    private ObservableCollection<AssetManagementEventlogDTO> _selectedEventEvents;
    private string _eventLink;
    private bool _isOptionalDescriptionEditMode;
    private bool _isEventSelected;
    private string _deviceCount;
    /// <summary>
    /// Holds one of the localized period texts, or any other value, which sets no date bounds.
    /// </summary>
    private string _selectedDate;
    private ObservableCollection<AssetManagementEventCategoryType> _allEventCategories;
    private AssetManagementEventCategoryType _selectedEventCategory;

    public async Task Initialize()
    {
        // The command is created before the first await, so it exists even if the load below
        // fails.
        CreateCommands();
        IsLoading = true;
        LoadingContent = LocalizedStrings.Initialize_LadeDaten;
        // None is offered alongside the concrete categories, so a description can be given no
        // category.
        AllEventCategories =
        [
            AssetManagementEventCategoryType.None,
            AssetManagementEventCategoryType.Server,
            AssetManagementEventCategoryType.Network,
            AssetManagementEventCategoryType.Accounting,
            AssetManagementEventCategoryType.HelpDesk,
            AssetManagementEventCategoryType.Forward,
        ];
        // When SelectedCustomer is null, LoadEvents returns without touching IsLoading, so the
        // reset on the next line is what clears the busy state set above. If LoadEvents throws,
        // IsLoading stays true and IsInitialized stays false.
        await LoadEvents();
        IsLoading = false;
        IsInitialized = true;
    }

    public async Task LoadEvents()
    {
        // With no customer the previous tree is kept unchanged, not cleared.
        if (SelectedCustomer == null)
            return;

        LoadingContent = LocalizedStrings.LoadEvents_LadeEreignisse;
        IsLoading = true;

        var eventIds = await IoC.Get<IAssetManagementEventlogService>()
            .GetAssetManagmenetEventlogEventIds(SelectedCustomer.I3D);
        // When the service returns no IDs, AllEvents stays empty.
        AllEvents = new ObservableCollection<EventlogAnalysisEventTreeItemViewModel>();
        // The three severity roots are added in the order Critical, Error, Warning, and only when
        // at least one ID came back.
        if (eventIds?.Data?.Count > 0)
        {
            var criticalItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
            criticalItem.Initialize(AssetManagementEventSeverityType.Critical);
            AllEvents.Add(criticalItem);
            var errorItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
            errorItem.Initialize(AssetManagementEventSeverityType.Error);
            AllEvents.Add(errorItem);
            var warningItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
            warningItem.Initialize(AssetManagementEventSeverityType.Warning);
            AllEvents.Add(warningItem);

            foreach (var eventIdObject in eventIds.Data)
            {
                // For a severity other than the three handled cases, severityItem stays this fresh
                // node, which is never added to AllEvents, so such entries do not show in the
                // tree.
                var severityItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
                switch (eventIdObject.Severity)
                {
                    case AssetManagementEventSeverityType.Warning:
                        severityItem = warningItem;
                        break;
                    case AssetManagementEventSeverityType.Error:
                        severityItem = errorItem;
                        break;
                    case AssetManagementEventSeverityType.Critical:
                        severityItem = criticalItem;
                        break;
                }

                // Each severity/provider pair gets exactly one provider node. It is found by
                // ProviderName among the severity's children and otherwise created and inserted in
                // name order.
                TreeItemViewModel providerItem = severityItem.Children.FirstOrDefault(x =>
                    ((EventlogAnalysisEventTreeItemViewModel)x).ProviderName == eventIdObject.ProviderName);
                if (providerItem == null)
                {
                    providerItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
                    ((EventlogAnalysisEventTreeItemViewModel)providerItem).Initialize(eventIdObject.ProviderName);
                    severityItem.Children.AddSorted(providerItem,
                        x => ((EventlogAnalysisEventTreeItemViewModel)x).ProviderName, false);
                }

                // Every returned entry adds its own leaf, ordered by EventID. Equal IDs under one
                // provider are not merged here.
                var eventItem = IoC.Get<EventlogAnalysisEventTreeItemViewModel>();
                eventItem.Initialize(eventIdObject.EventId);
                providerItem.Children.AddSorted<TreeItemViewModel, int>(eventItem,
                    x => ((EventlogAnalysisEventTreeItemViewModel)x).EventID, false);
            }
        }

        // Only reached when a customer was set, which is the same path that turned IsLoading on.
        IsLoading = false;
    }

    public void CreateCommands()
    {
        SaveOptionalDescriptionCommand = new AsyncCommand(SaveEventDescription);
    }

    /// <summary>
    /// An I3D of 0 marks a description that was never stored, such as the placeholder created in
    /// LoadEventDescription. Only then are its key fields filled from the selected leaf, its parent
    /// provider and SelectedEventCategory. A stored description keeps its loaded key fields, and
    /// SelectedEventCategory is not copied into it here.
    /// </summary>
    private async Task SaveEventDescription()
    {
        if (CurrentEventDescription.I3D == 0)
        {
            CurrentEventDescription.EventCategory = ((EventlogAnalysisEventTreeItemViewModel)SelectedEvent.Parent).ProviderName;
            CurrentEventDescription.EventID = SelectedEvent.EventID;
            CurrentEventDescription.EventCategoryTyp = SelectedEventCategory;
        }

        var saveResult = await IoC.Get<IAssetManagementEventlogService>()
            .SaveOrUpdateAssetManagmenetEventlogDescriptions([CurrentEventDescription]);
        // The stored copy replaces the local one, and its setter recomputes
        // IsOptionalDescriptionEditMode. An empty result leaves CurrentEventDescription null.
        CurrentEventDescription = saveResult.Data.FirstOrDefault();
    }

    private async Task LoadEventDescription()
    {
        // Runs only for a leaf, meaning a node with both a provider parent and a severity
        // grandparent. For severity or provider nodes it does nothing, including not touching
        // IsLoading.
        if (SelectedEvent != null && SelectedCustomer != null && SelectedEvent.Parent?.Parent != null)
        {
            LoadingContent = LocalizedStrings.LoadEventDescription_LadeBeschreibung;
            IsLoading = true;
            var filter = new AssetManagementEventlogFilter
            {
                CustomerI3D = new List<int> { SelectedCustomer.I3D },
                EventIds = new List<int> { SelectedEvent.EventID },
                ProviderNames = new List<string> { ((EventlogAnalysisEventTreeItemViewModel)SelectedEvent.Parent).ProviderName },
                Severities = new List<AssetManagementEventSeverityType> { ((EventlogAnalysisEventTreeItemViewModel)SelectedEvent.Parent.Parent).SeverityType },
            };
            // SelectedDate is compared against the localized period texts that the shell offers.
            // Any other value, including null, sets no date bounds, so all matching occurrences
            // are loaded.
            switch (SelectedDate)
            {
                // Example: with "last 7 days" the range runs from now minus 7×24 hours up to now,
                // keeping the current time of day.
                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage:
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-7);
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;
                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte30Tage:
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-30);
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;
                // From and To are the same instant, one day back at the current time of day, not
                // day boundaries.
                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Gestern:
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-1);
                    filter.DateOfOccurenceTo = DateTime.Now.AddDays(-1);
                    break;
                // From and To are both set to the current instant.
                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Heute:
                    filter.DateOfOccurenceFrom = DateTime.Now;
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;
            }

            var events = await IoC.Get<IAssetManagementEventlogService>().GetAssetManagementEventlogsByFilter(filter);
            // DistinctBy keeps the first occurrence per device, so a device list of three entries
            // means three distinct DeviceI3D values.
            SelectedEventDevices =
                new ObservableCollection<AssetManagementEventlogDTO>(events.Data.DistinctBy(x => x.DeviceI3D));
            // Example: 3 devices and the localized suffix give the text "3" followed by that
            // suffix, with no separator added here.
            DeviceCount =
                $"{SelectedEventDevices.Count}{LocalizedStrings.LoadEventDescription_Geräte}";
            // This is assigned before SelectedDeviceEvent because that setter filters
            // SelectedEventEvents to fill SelectedDeviceEvents.
            SelectedEventEvents = new ObservableCollection<AssetManagementEventlogDTO>(events.Data);
            SelectedDeviceEvent = SelectedEventDevices.FirstOrDefault();

            // Devices are looked up one service call at a time. The representative objects also
            // sit in SelectedEventEvents, so their DeviceName changes there as well.
            foreach (var selectedEventDevice in SelectedEventDevices)
            {
                var device = await IoC.Get<IAssetManagementServerService>()
                    .GetAssetManagementDeviceById(selectedEventDevice.DeviceI3D);
                selectedEventDevice.DeviceName = selectedEventDevice.DeviceName + @"\" + device?.Data?.UserName?.Split('\\').LastOrDefault() + @")";
            }

            // Load Eventlog Description
            var descriptionProviderName = ((EventlogAnalysisEventTreeItemViewModel)SelectedEvent.Parent).ProviderName;
            // The request carries only the event ID, so descriptions of every provider with that
            // ID come back.
            var eventlogDescription = await IoC.Get<IAssetManagementEventlogService>()
                .GetAssetManagmenetEventlogDescriptionsByFilter(new AssetManagementEventlogDescriptionFilter
                {
                    EventIds = [SelectedEvent.EventID]
                });
            // The service filters by event ID only; the description stored for the selected
            // provider is picked here, regardless of customer.
            var matchingDescription = eventlogDescription?.Data?.FirstOrDefault(x => x.EventCategory == descriptionProviderName);
            if (matchingDescription != null)
            {
                CurrentEventDescription = matchingDescription;
                // The link is a documentation search built from the event ID alone.
                EventLink =
                    $"https://learn.microsoft.com/de-de/search/?terms=MSG_EVT_{SelectedEvent.EventID}";
                // Server is used when the stored description has no category type.
                SelectedEventCategory = CurrentEventDescription?.EventCategoryTyp ??
                                        AssetManagementEventCategoryType.Server;
            }
            else
            {
                // The new object has I3D 0, so saving it creates a new description. Its empty
                // OptionalDescription turns edit mode off through the setter.
                CurrentEventDescription = new AssetManagementEventlogDescriptionDTO
                {
                    EventDescription =
                        LocalizedStrings.LoadEventDescription_KeineBeschreibungVorhanden
                };
                // The search link here also includes the provider name of the first occurrence.
                // With no occurrences, EventLink keeps the value from the previous selection.
                var exampleLog = SelectedEventEvents.FirstOrDefault();
                if (exampleLog != null)
                {
                    EventLink =
                        $"https://learn.microsoft.com/de-de/search/?terms=Eventid:MSG_EVT_{SelectedEvent.EventID}+{exampleLog.ProviderName}";
                }

                SelectedEventCategory = AssetManagementEventCategoryType.Server;
            }

            // Load Eventlog EventlogTime
            EventlogTimeData = new ObservableCollection<EventlogDashboardChartItem>();
            // Builds one chart point per calendar date, in order of first appearance. Example:
            // occurrences on the 1st, the 1st and the 2nd give two points with amounts 2 and 1.
            // Each date is counted over the whole list.
            foreach (var source in SelectedEventEvents)
            {
                if (!EventlogTimeData.Any(x => x.Time.Date == source.OccuredDateTime.Date))
                {
                    EventlogTimeData.Add(new EventlogDashboardChartItem
                    {
                        Amount = SelectedEventEvents.Count(x => x.OccuredDateTime.Date == source.OccuredDateTime.Date),
                        Time = source.OccuredDateTime.Date
                    });
                }
            }

            // Not reached if a call above throws, which leaves IsLoading true.
            IsLoading = false;
        }
    }

    /// <summary>
    /// Assigned by CreateCommands, and null until then.
    /// </summary>
    public ICommand SaveOptionalDescriptionCommand { get; set; }

    /// <summary>
    /// Like the other properties below, it raises change notification only when the new value
    /// differs from the stored one.
    /// </summary>
    public ObservableCollection<AssetManagementEventCategoryType> AllEventCategories
    {
        get {
            return _allEventCategories;
        }
        set {
            if (Equals( value, _allEventCategories))
                return;
            _allEventCategories = value;
            NotifyOfPropertyChange();
        }
    }

    public AssetManagementEventCategoryType SelectedEventCategory
    {
        get {
            return _selectedEventCategory;
        }
        set {
            if (value == _selectedEventCategory) return;
            _selectedEventCategory = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// Changing the period reloads occurrences and description for the current leaf without
    /// awaiting.
    /// </summary>
    public string SelectedDate
    {
        get {
            return _selectedDate;
        }
        set {
            if (value == _selectedDate) return;
            _selectedDate = value;
            NotifyOfPropertyChange();
            LoadEventDescription().Forget();
        }
    }

    public bool IsEventSelected
    {
        get {
            return _isEventSelected;
        }
        set {
            if (value == _isEventSelected) return;
            _isEventSelected = value;
            NotifyOfPropertyChange();
        }
    }
    /// <summary>
    /// Set by Initialize after the first load. It raises no change notification.
    /// </summary>
    public bool IsInitialized { get; set; }

    public bool IsOptionalDescriptionEditMode
    {
        get {
            return _isOptionalDescriptionEditMode;
        }
        set {
            if (value == _isOptionalDescriptionEditMode) return;
            _isOptionalDescriptionEditMode = value;
            NotifyOfPropertyChange();
        }
    }
    public string DeviceCount
    {
        get {
            return _deviceCount;
        }
        set {
            if (value == _deviceCount) return;
            _deviceCount = value;
            NotifyOfPropertyChange();
        }
    }
    public string EventLink
    {
        get {
            return _eventLink;
        }
        set {
            if (value == _eventLink) return;
            _eventLink = value;
            NotifyOfPropertyChange();
        }
    }

    public ObservableCollection<AssetManagementEventlogDTO> SelectedEventDevices
    {
        get {
            return _selectedEventDevices;
        }
        set {
            if (Equals( value, _selectedEventDevices))
                return;
            _selectedEventDevices = value;
            NotifyOfPropertyChange();
        }
    }
    public ObservableCollection<AssetManagementEventlogDTO> SelectedEventEvents
    {
        get {
            return _selectedEventEvents;
        }
        set {
            if (Equals( value, _selectedEventEvents))
                return;
            _selectedEventEvents = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// The setter refills SelectedDeviceEvents with the occurrences that share this device, event
    /// ID and provider. A null value leaves that list empty, because the lifted comparisons with
    /// null are false.
    /// </summary>
    public AssetManagementEventlogDTO SelectedDeviceEvent
    {
        get {
            return _selectedDeviceEvent;
        }
        set {
            if (Equals( value, _selectedDeviceEvent))
                return;
            _selectedDeviceEvent = value;
            NotifyOfPropertyChange();
            SelectedDeviceEvents = new ObservableCollection<AssetManagementEventlogDTO>(SelectedEventEvents.Where(x => x.DeviceI3D == SelectedDeviceEvent?.DeviceI3D && x.EventId == SelectedDeviceEvent?.EventId && x.ProviderName == SelectedDeviceEvent?.ProviderName));
        }
    }


    public ObservableCollection<AssetManagementEventlogDTO> SelectedDeviceEvents
    {
        get {
            return _selectedDeviceEvents;
        }
        set {
            if (Equals( value, _selectedDeviceEvents))
                return;
            _selectedDeviceEvents = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// Edit mode is switched on exactly when the new description has a non-empty
    /// OptionalDescription, and this is set before the description's own change notification.
    /// </summary>
    public AssetManagementEventlogDescriptionDTO CurrentEventDescription
    {
        get {
            return _currentEventDescription;
        }
        set {
            if (Equals( value, _currentEventDescription))
                return;
            _currentEventDescription = value;
            IsOptionalDescriptionEditMode =  _currentEventDescription?.OptionalDescription?.Length > 0;
            NotifyOfPropertyChange();
        }
    }

    public ObservableCollection<EventlogDashboardChartItem> EventlogTimeData
    {
        get {
            return _eventlogTimeData;
        }
        set {
            if (Equals( value, _eventlogTimeData))
                return;
            _eventlogTimeData = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// A new customer rebuilds the event tree without awaiting it.
    /// </summary>
    public CustomerPreviewDTO SelectedCustomer
    {
        get {
            return _selectedCustomer;
        }
        set {
            if (Equals(value, _selectedCustomer))
                return;
            _selectedCustomer = value;
            NotifyOfPropertyChange();
            LoadEvents().Forget();
        }
    }

    public ObservableCollection<EventlogAnalysisEventTreeItemViewModel> AllEvents
    {
        get {
            return _allEvents;
        }
        set {
            if (Equals( value, _allEvents))
                return;
            _allEvents = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// The setter loads the description, which is a no-op unless the node is a leaf, and clears the
    /// per-device list. It also resolves provider nodes to a leaf.
    /// </summary>
    public EventlogAnalysisEventTreeItemViewModel SelectedEvent
    {
        get {
            return _selectedEvent;
        }
        set {
            if (Equals(value, _selectedEvent))
                return;
            _selectedEvent = value;
            NotifyOfPropertyChange();
            LoadEventDescription().Forget();
            SelectedDeviceEvents = new ObservableCollection<AssetManagementEventlogDTO>();
            // A provider node has a parent but no grandparent. Selecting it re-enters this setter
            // with its first event leaf, which runs the load again for that leaf. A provider
            // without children ends with SelectedEvent null.
            if (SelectedEvent?.Parent != null && SelectedEvent.Parent.Parent == null)
            {
                SelectedEvent = (EventlogAnalysisEventTreeItemViewModel)_selectedEvent.Children.FirstOrDefault();
            }

            // True only for leaves, and evaluated after any redirect above. A severity root has no
            // parent and gives false.
            IsEventSelected = SelectedEvent?.Parent?.Parent != null;
        }
    }

    public bool IsLoading
    {
        get {
            return _isLoading;
        }
        set {
            if (value == _isLoading) return;
            _isLoading = value;
            NotifyOfPropertyChange();
        }
    }

    public string LoadingContent
    {
        get {
            return _loadingContent;
        }
        set {
            if (value == _loadingContent) return;
            _loadingContent = value;
            NotifyOfPropertyChange();
        }
    }

    /// <summary>
    /// A new BitmapImage is created on every read.
    /// </summary>
    public ImageSource OptionalDescriptionImage => new BitmapImage(ResourceLinks.Save);
}
