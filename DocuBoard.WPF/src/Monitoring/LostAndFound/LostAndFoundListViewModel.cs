/*
 * Lists devices that have no customer site, so they can be assigned to one. Initialize loads
 * devices, customers and sites at the same time. It then keeps only devices whose customer is
 * among the loaded active customers. The two commands act on SelectedDevices and are enabled only
 * when every selected device belongs to the same customer. Moving devices opens a site selection
 * dialog and removes the moved devices from the list once it is confirmed. Adding a site opens a
 * dialog whose callback appends the new site to AllSites.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.JsonModel;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Windows;
using System.Windows.Input;
using DocuBoard.Contracts.Bradefen;
using Caliburn.Micro;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Monitoring.LostAndFound;

public class LostAndFoundListViewModel : BaseViewModel
{
    private readonly IMessageManager _messageManager;

    public ICommand MoveToSiteCommand { get; private set; }
    public ICommand AddSiteCommand { get; private set; }

    private BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> _customers;

    public BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> Customers
    {
        get => _customers;
        set => Set(ref _customers, value);
    }

    private BindableCollection<CustomerSite> _allSites;

    public BindableCollection<CustomerSite> AllSites
    {
        get => _allSites;
        set => Set(ref _allSites, value);
    }

    private BindableCollection<LostAndFoundDeviceItem> _devices;

    public BindableCollection<LostAndFoundDeviceItem> Devices
    {
        get => _devices;
        set => Set(ref _devices, value);
    }

    private BindableCollection<LostAndFoundDeviceItem> _selectedDevices;

    /// <summary>
    /// Both commands read the selected devices from this collection, using the customer of the
    /// first one.
    /// </summary>
    public BindableCollection<LostAndFoundDeviceItem> SelectedDevices
    {
        get => _selectedDevices;
        set => Set(ref _selectedDevices, value);
    }

    public LostAndFoundListViewModel(IMessageManager messageManager)
    {
        _messageManager = messageManager;
        DisplayName = LocalizedStrings.MonLostAndFoundTreeItemViewModel_Fundbüro;

        Customers = new BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>();
        AllSites = new BindableCollection<CustomerSite>();
        Devices = new BindableCollection<LostAndFoundDeviceItem>();
        SelectedDevices = new BindableCollection<LostAndFoundDeviceItem>();

        InitCommands();
    }

    private void InitCommands()
    {
        // The same guard enables both commands, because each passes a single customer id taken
        // from the first selected device.
        MoveToSiteCommand = new AsyncCommand(MoveToSite, HasSingleCustomerDevicesSelected);
        AddSiteCommand = new DelegateCommand(AddSite, HasSingleCustomerDevicesSelected);
    }

    private async Task MoveToSite()
    {
        var vm = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
        // The dialog model's initialization is started without being awaited, so the dialog can
        // open before it finishes.
        vm.Initialize(SelectedDevices.First().Device.CustomerI3D, SelectedDevices.Select(item => item.Device).ToList()).Forget();

        var settings = WindowSettings.WithSize(600, 700, 600, 700);

        var result = await IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, settings);

        // Both false and null (a cancelled or closed dialog) leave the list unchanged; only a true
        // result removes the selected devices.
        if (result != true)
        {
            return;
        }

        Devices.RemoveRange(SelectedDevices);
    }

    private void AddSite()
    {
        var addSiteVM = IoC.Get<AddCustomerSiteViewModel>().Initialize(SelectedDevices.First().Device.CustomerI3D, (site) =>
        {
            // The callback puts a newly created site into AllSites without reloading the sites.
            AllSites.Add(site);
        });

        var windowSettings = WindowSettings.WithSize(400, 247, 400, 247);
        // The dialog is not awaited, so AddSite returns while the dialog is still open.
        IoC.Get<IWindowManager>().ShowDialogAsync(addSiteVM, null, windowSettings).Forget();
    }

    private bool HasSingleCustomerDevicesSelected()
    {
        // EmptyIfNull covers a null SelectedDevices. Grouping by customer id then needs exactly
        // one group: two devices of customer 5 give one group and true, while adding a device of
        // customer 7 gives two groups and false.
        if (SelectedDevices.EmptyIfNull().Any())
        {
            return SelectedDevices.GroupBy(device => device.Device.CustomerI3D).Count() == 1;
        }

        return false;
    }


    /// <summary>
    /// Needs to be called manually.
    /// </summary>
    public async Task Initialize()
    {
        // The three loads run concurrently, and the filter below runs only after all of them
        // complete.
        await Task.WhenAll(LoadDevices(), LoadCustomers(), LoadSites());

        // Removes devices whose customer matches none of the loaded customers; if LoadCustomers
        // failed and Customers is empty, every device is removed.
        Devices.RemoveWhere(device => Customers.All(customer => device.Device.CustomerI3D != customer.I3D));
    }

    private async Task LoadDevices()
    {
        using (this.Loading(LocalizedStrings.LostAndFoundListViewModel_LoadDevices_Lade_Geräte___))
        {
            // An empty filter requests all devices, and the narrowing happens on the client below.
            var filter = new AssetManagementDeviceTreeInformationFilter();
            var results = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceTreeInformation(filter);

            if (results.IsError)
            {
                // On error the message is shown and Devices stays empty.
                _messageManager.ShowError(string.Format(LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01, Environment.NewLine, results.Message), MessageBoxMessage.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Keeps only devices without a customer site whose device class is not exactly
            // "PCSERVER" (a case-sensitive comparison).
            Devices.AddRange(results.Data.Where(device => !device.CustomerSiteI3D.HasValue && device.DeviceClass != "PCSERVER").Select(device => new LostAndFoundDeviceItem().Initialize(device)));
        }
    }

    private async Task LoadSites()
    {
        using (this.Loading(LocalizedStrings.LostAndFoundListViewModel_LoadSites_Lade_Standorte___))
        {
            var sitesResult = await IoC.Get<CustomerSiteService>().GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter());

            if (sitesResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, sitesResult.Message), MessageBoxMessage.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A successful result with null data adds no sites and shows no error.
            if (sitesResult.Data != null)
            {
                AllSites.AddRange(sitesResult.Data.Select(siteDto => new CustomerSite(siteDto)));
            }
        }
    }

    private async Task LoadCustomers()
    {
        using (this.Loading(LocalizedStrings.LostAndFoundListViewModel_LoadCustomers_Lade_Kunden___))
        {
            // Searches with an empty string; an error and an empty result both show the same error
            // message.
            var result = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys("");

            if (result.IsError || result.Data.EmptyIfNull().Any() == false)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LostAndFoundListViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_, Environment.NewLine, result.Message), MessageBoxMessage.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only customers with Status equal to 1 are added, and these are the customers the
            // device filter in Initialize checks against.
            Customers.AddRange(result.Data.Where(x => x.Status == 1));
        }
    }
}
