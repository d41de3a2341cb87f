/*
 * Drives a maintenance-mode management screen. Initialize loads the customers and the service
 * modes, builds one tree node per customer holding that customer's modes, and fills the filtered
 * CustomerTreeItems list. Add, Edit and Delete act on SelectedTreeItem and SelectedServiceMode.
 * Add and Edit open the edit dialog, which saves through the service itself; afterwards this class
 * updates the selected node and publishes added or deleted events through the event aggregator.
 * Changing SearchText refilters the customer list from the full set kept in _allCustomers.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.ServiceMode.Events;
using DocuBoard.WPF.Views.ServiceMode.TreeItems;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.ServiceMode;

public class ServiceModeManagementViewModel : Screen
{
    private readonly ICustomerService _customerService;
    private readonly IMonServiceModeService _monServiceModeService;
    private readonly IWindowManager _windowManager;
    private readonly IEventAggregator _eventAggregator;
    private readonly IMessageManager _messageManager;

    private ObservableCollection<ServiceModeCustomerTreeItemViewModel> _customerTreeItems;
    private BaseServiceModeTreeItemViewModel _selectedTreeItem;
    private bool _isLoading;
    private string _searchText;
    /// <summary>
    /// Holds every customer node built by Initialize; CustomerTreeItems is rebuilt from it on each
    /// search and is the list the view shows.
    /// </summary>
    private List<ServiceModeCustomerTreeItemViewModel> _allCustomers;

    /// <summary>
    /// Edit and Delete act on this mode and are enabled only when it is set and has a non-zero I3D.
    /// </summary>
    private MonServiceMode _selectedServiceMode;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServiceModeManagementViewModel"/> class.
    /// </summary>
    public ServiceModeManagementViewModel(
        ICustomerService customerService,
        IMonServiceModeService monServiceModeService,
        IWindowManager windowManager,
        IEventAggregator eventAggregator,
        IMessageManager messageManager)
    {
        _customerService = customerService;
        _monServiceModeService = monServiceModeService;
        _windowManager = windowManager;
        _eventAggregator = eventAggregator;
        _messageManager = messageManager;

        _eventAggregator.SubscribeOnPublishedThread(this);

        DisplayName = LocalizedStrings.ServiceModeManagementViewModel_ServiceModeManagementViewModel_Wartungsmodus_Verwaltung;

        InitCommands();
    }

    /// <summary>
    /// Gets the add command.
    /// </summary>
    public ICommand AddCommand { get; set; }

    /// <summary>
    /// Gets the edit command.
    /// </summary>
    public ICommand EditCommand { get; set; }

    /// <summary>
    /// Gets the delete command.
    /// </summary>
    public ICommand DeleteCommand { get; set; }

    /// <summary>
    /// Gets the filtered customer tree items.
    /// </summary>
    public ObservableCollection<ServiceModeCustomerTreeItemViewModel> CustomerTreeItems
    {
        get => _customerTreeItems;
        set
        {
            Set(ref _customerTreeItems, value);
        }
    }

    /// <summary>
    /// Gets or sets the selected service mode.
    /// </summary>
    public MonServiceMode SelectedServiceMode
    {
        get => _selectedServiceMode;
        set
        {
            Set(ref _selectedServiceMode, value);
        }
    }

    /// <summary>
    /// Gets or sets the selected tree item.
    /// </summary>
    public BaseServiceModeTreeItemViewModel SelectedTreeItem
    {
        get => _selectedTreeItem;
        set
        {
            Set(ref _selectedTreeItem, value);
        }
    }

    /// <summary>
    /// Gets or sets the search text.
    /// </summary>
    public string SearchText
    {
        get => _searchText;
        set
        {
            // Set returns true only when the value actually changed, so assigning the same text
            // again skips refiltering.
            if (Set(ref _searchText, value))
            {
                SearchCustomers();
            }
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            Set(ref _isLoading, value);
        }
    }

    private void InitCommands()
    {
        AddCommand = new AsyncCommand(Add, CanAdd);
        EditCommand = new AsyncCommand(Edit, CanEdit);
        DeleteCommand = new AsyncCommand(Delete, CanDelete);
    }

    public async Task Initialize()
    {
        using (IsLoadingHelper.Set(f => IsLoading = f))
        {
            // The list is reset first so that a repeated Initialize does not append a second set
            // of nodes; SearchCustomers returns early while it is still null.
            _allCustomers = [];

            // Customers and modes are each loaded in a single call, and each mode is matched to
            // its customer in memory below by CustomerI3D.
            var customers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
            var modes = await _monServiceModeService.GetMonServiceMode(new MonServiceModeFilter());

            // Customers are ordered by name here, so the full list and every filtered list built
            // from it keep that order.
            foreach (var customer in customers.Data.OrderBy(x => x.Name).ToList())
            {
                var customerTreeItem = IoC.Get<ServiceModeCustomerTreeItemViewModel>();

                // Each node gets only the modes whose CustomerI3D matches this customer. Forget
                // starts that node initialization without awaiting it, so the loop and the loading
                // state can end before the nodes finish.
                customerTreeItem.Initialize(customer, modes.Data.Where(x => x.CustomerI3D == customer.I3D).Select(x => new MonServiceMode(x)).ToList()).Forget();
                _allCustomers.Add(customerTreeItem);
            }

            // Fills CustomerTreeItems, applying any search text that was entered before loading
            // finished.
            SearchCustomers();
        }
    }

    private async Task Add()
    {
        // A fresh edit model is resolved for each dialog and starts from a blank mode scoped to
        // the selected node.
        var editViewModel = IoC.Get<ServiceModeEditViewModel>();
        editViewModel.Initialize(GenerateNewServiceMode());

        // Only a true result, which the dialog's Save produces after saving, goes on to change the
        // tree; any other result returns unchanged.
        bool? result = await _windowManager.ShowDialogAsync(editViewModel, settings: WindowSettings.WithSize(450, 350, 450, 350));
        if (result != true)
        {
            return;
        }

        // The added event is published without waiting, and the mode read back from the dialog is
        // then attached to the selected node, which CanAdd guarantees is not null.
        _eventAggregator.PublishOnUIThreadAsync(new ServiceModeAddedEvent(editViewModel.ServiceMode)).Forget();

        SelectedTreeItem.ServiceModes.Add(editViewModel.ServiceMode);
    }

    private bool CanAdd()
    {
        return SelectedTreeItem != null;
    }

    private async Task Edit()
    {
        var editViewModel = IoC.Get<ServiceModeEditViewModel>();
        // A copy is made through ToDto so that dialog edits do not touch the selected instance,
        // and cancelling leaves it as it was.
        editViewModel.Initialize(new MonServiceMode(SelectedServiceMode.ToDto()));

        bool? result = await _windowManager.ShowDialogAsync(editViewModel, settings: WindowSettings.WithSize(450, 350, 450, 350));
        if (result != true)
        {
            return;
        }

        // An edit is reported as a delete of the old I3D followed by an add of the saved mode;
        // both events are awaited so listeners see them in that order.
        await _eventAggregator.PublishOnUIThreadAsync(new ServiceModeDeletedEvent(SelectedServiceMode.I3D));
        await _eventAggregator.PublishOnUIThreadAsync(new ServiceModeAddedEvent(editViewModel.ServiceMode));

        // The node's collection is updated the same way, removing the old instance before adding
        // the saved one.
        SelectedTreeItem.ServiceModes.Remove(SelectedServiceMode);
        SelectedTreeItem.ServiceModes.Add(editViewModel.ServiceMode);
        // The delete event above cleared HasServiceMode when this was the node's only window.
        SelectedTreeItem.HasServiceMode = true;
    }

    private bool CanEdit()
    {
        // A selected mode whose I3D is 0 keeps both Edit and Delete disabled.
        return SelectedServiceMode != null && SelectedServiceMode.I3D != 0;
    }

    /// <summary>
    /// Builds a blank mode scoped to the selected node: the more specific the node, the more fields
    /// are filled, and every result starts with a repeating timing setting.
    /// </summary>
    private MonServiceMode GenerateNewServiceMode()
    {
        if (SelectedTreeItem is ServiceModeCustomerTreeItemViewModel customer)
        {
            return new MonServiceMode
            {
                CustomerI3D = customer.Customer.I3D,
                TimingSetting = new TimingSetting { Repeat = true }
            };
        }

        // A site node with no site object gives CustomerSiteI3D 0.
        if (SelectedTreeItem is ServiceModeCustomerSiteTreeItemViewModel customerSite)
        {
            return new MonServiceMode
            {
                CustomerI3D = customerSite.CustomerI3D,
                CustomerSiteI3D = customerSite.CustomerSite?.I3D ?? 0,
                TimingSetting = new TimingSetting { Repeat = true }
            };
        }

        // The device category is taken directly from the class node's DeviceKind.
        if (SelectedTreeItem is ServiceModeDeviceClassTreeItemViewModel deviceClass)
        {
            return new MonServiceMode
            {
                CustomerI3D = deviceClass.CustomerI3D,
                CustomerSiteI3D = deviceClass.CustomerSite?.I3D ?? 0,
                DeviceCategory = deviceClass.DeviceKind,
                TimingSetting = new TimingSetting { Repeat = true }
            };
        }

        if (SelectedTreeItem is ServiceModeDeviceTreeItemViewModel device)
        {
            // Device.CustomerI3D must have a value here, because .Value throws
            // InvalidOperationException when it is null. The category comes from the device class
            // text, compared case-insensitively: "ANDROID" gives Android, "iOS" gives iOS, "MacOS"
            // gives MacOS, and anything else, for example "Windows", gives Client.
            return new MonServiceMode
            {
                CustomerI3D = device.Device.CustomerI3D.Value,
                CustomerSiteI3D = device.Device.CustomerSiteI3D ?? 0,
                DeviceCategory = device.Device.DeviceClass.Equals("android", StringComparison.InvariantCultureIgnoreCase) ? ChecklistVirtualObjectKind.Android
                    : device.Device.DeviceClass.Equals("ios", StringComparison.InvariantCultureIgnoreCase) ? ChecklistVirtualObjectKind.iOS
                    : device.Device.DeviceClass.Equals("macos", StringComparison.InvariantCultureIgnoreCase) ? ChecklistVirtualObjectKind.MacOS
                    : ChecklistVirtualObjectKind.Client,

                DeviceI3D = device.Device.I3D,
                TimingSetting = new TimingSetting { Repeat = true }
            };
        }

        // Any other node type ends here, and so would a null selection, although CanAdd blocks
        // that case.
        throw new NotSupportedException("Unsupported tree item type");
    }

    private async Task Delete()
    {
        // The prompt offers Yes, No and Cancel, but only Yes continues; No and Cancel both abort.
        var result = _messageManager.Show(LocalizedStrings.ServiceModeManagementViewModel_Delete_Wollen_Sie_den_Wartungsmodus_wirklich_löschen_,
            LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung, MessageBoxButton.YesNoCancel);
        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        // The delete uses a filter holding just this mode's I3D. The tree is not changed here;
        // only the deleted event is published afterwards.
        await _monServiceModeService.DeleteMonServiceMode(new MonServiceModeFilter { I3Ds = SelectedServiceMode.I3D.ObjectToList() });
        await _eventAggregator.PublishOnUIThreadAsync(new ServiceModeDeletedEvent(SelectedServiceMode.I3D));
    }

    private bool CanDelete()
    {
        return SelectedServiceMode != null && SelectedServiceMode.I3D != 0;
    }

    private void SearchCustomers()
    {
        // Guards against search text that is set before Initialize has built the customer list.
        if (_allCustomers == null)
        {
            return;
        }

        // Filtering is a case-insensitive substring match on the customer name only, so "ber"
        // matches "Alberts", while blank or whitespace-only text shows every customer. Each call
        // assigns a new collection instead of changing the existing one.
        if (!string.IsNullOrWhiteSpace(SearchText))
        {
            CustomerTreeItems = _allCustomers.Where(x => x.Customer.Name.IndexOf(SearchText, StringComparison.InvariantCultureIgnoreCase) != -1).ToObservableCollection();
        }
        else
        {
            CustomerTreeItems = _allCustomers.ToObservableCollection();
        }
    }
}
