/*
 * Drives the IIS inventory page of the variable wizard: it keeps an editable list of
 * IISClassViewModel rows and turns the checked rows into IISInventoryWizardData for the other
 * wizard pages. Another page can push a selected customer, and that customer narrows the search.
 * The search collects device ids from OS features and from the IIS service, then loads the
 * matching devices as rows. The CollectionChanged handler subscribes each added row's
 * PropertyChanged, so any edit, check or availability result re-pushes the data. New, Remove and
 * LoadDevices push explicitly, because adding or removing a row raises no row property change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.IIS;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using static DocuBoard.WPF.Resources.LocalizedStrings;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.IIS;

public class IISInventoryViewModel : VariableWizardPage
{
    private readonly IAssetManagementOsFeaturesService _assetManagementOsFeaturesService;
    private readonly IAssetManagementServerService     _assetManagementServerService;
    private readonly IMessageManager                   _messageManager;

    private BindableCollection<IISClassViewModel> _connections;
    private IISClassViewModel                     _selectedConnection;

    /// <summary>
    /// Stays null until another page pushes a customer selection; while it is null, the search
    /// passes an empty customer list and LoadDevices keeps devices of any customer.
    /// </summary>
    private CustomerWithOrder _userSelectedCustomer;

    public IISInventoryViewModel(IMessageManager messageManager, IAssetManagementServerService assetManagementServerService, IAssetManagementOsFeaturesService assetManagementOsFeaturesService)
        : base(new BitmapImage(ResourceLinks.IIS), LocalizedStrings.IISInventoryViewModel_IISInventoryViewModel_Inventarisierung_IIS)
    {
        _messageManager                = messageManager;
        _assetManagementServerService  = assetManagementServerService;
        _assetManagementOsFeaturesService = assetManagementOsFeaturesService;
        Connections                    = new BindableCollection<IISClassViewModel>();
        InitializeCommands();

        // Only Add and Remove are handled; other collection actions attach or detach nothing.
        Connections.CollectionChanged += (s, e) =>
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IISClassViewModel newItem in e.NewItems.OfType<IISClassViewModel>())
                {
                    newItem.PropertyChanged += ItemPropertyChanged;
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IISClassViewModel oldItem in e.OldItems.OfType<IISClassViewModel>())
                {
                    oldItem.PropertyChanged -= ItemPropertyChanged;
                }
            }
        };
    }

    public ICommand SearchIISFromOSFeatureCommand { get; private set; }

    public IISClassViewModel SelectedConnection
    {
        get => _selectedConnection;
        set => Set(ref _selectedConnection, value);
    }

    public BindableCollection<IISClassViewModel> Connections
    {
        get => _connections;
        set => Set(ref _connections, value);
    }

    /// <summary>
    /// Remembers the customer from an InventoryWizardPageCustomerSelected push for later searches;
    /// every push, whatever its type, is still passed on to the base page.
    /// </summary>
    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
        if (wizardData is InventoryWizardPageCustomerSelected)
        {
            var data = wizardData as InventoryWizardPageCustomerSelected;
            _userSelectedCustomer = data.Customer;
        }

        base.OnOtherPagePushData(sender, wizardData);
    }

    private void PushInventoryData()
    {
        // Rows with an empty IP are skipped even when checked, and the IP serves as both display
        // name and host. Example: rows ("srv1", checked), ("", checked) and ("srv2", unchecked)
        // push a list with one entry, for srv1.
        PushData(new IISInventoryWizardData(Connections.Where(f => !string.IsNullOrEmpty(f.IP)).Where(x => x.IsChecked)
                                                       .Select(x => new DeviceConnectionInformation
                                                        {
                                                            DisplayName                = x.IP,
                                                            AlternativeLoginUserPassword = x.Password,
                                                            AlternativeLoginUser         = x.Username,
                                                            HostnameOrIpAddress          = x.IP
                                                        }).ToList()));
    }

    /// <summary>
    /// Any property of any row, including Available and Password, triggers a full re-push of all
    /// checked rows.
    /// </summary>
    private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        PushInventoryData();
    }

    private void InitializeCommands()
    {
        SearchIISFromOSFeatureCommand = new AsyncCommand(SearchIisServer);
    }

    public void TestConnection()
    {
        // Starts one availability check per row and returns at once; the checks run side by side,
        // and each result lands in that row's Available, which re-pushes the data.
        Connections.ForEach(x => x.CheckIsAvailable().Forget());
    }

    /// <summary>
    /// Runs the two searches one after the other, then merges their ids without duplicates.
    /// Example: OS features give 4 and 9 and services give 9 and 12, so devices 4, 9 and 12 are
    /// loaded. A failing search shows its error and contributes no ids, so the other search still
    /// counts.
    /// </summary>
    private async Task SearchIisServer()
    {
        var customers = new List<int>();
        // The id is added only when both the selection and its Customer are set; otherwise the
        // customer list stays empty.
        if (_userSelectedCustomer?.Customer?.I3D != null)
        {
            customers.Add(_userSelectedCustomer.Customer.I3D);
        }
        var deviceI3Ds = await SearchIISFromOSFeature(customers);
        var deviceI3Ds2 = await SearchIISFromServices(customers);
        await LoadDevices(deviceI3Ds.Concat(deviceI3Ds2).Distinct().ToList());
    }

    private async Task LoadDevices(IList<int> deviceI3Ds)
    {
        // Existing rows, including manually added ones and their credentials, are dropped before
        // loading, so an error leaves the list empty.
        Connections.Clear();

        var devices = await _assetManagementServerService.GetAssetManagementDevicesOverviewsByFilter(new AssetManagementDevicesOverviewFilterDTO
        {
            DeviceI3Ds = deviceI3Ds
        });

        if (devices.IsError)
        {
            _messageManager.ShowError(string.Format(IISInventoryViewModel_LoadDevices_EsIstFolgenderFehlerBeimLadenDerIISServerAufgetreten01, Environment.NewLine, devices.Message), MessageCaptions.WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // Duplicate device ids are reduced to their first entry, and only the selected customer's
        // devices are kept. Without a selected customer all devices are kept.
        devices.Data.Result = devices.Data.Result.GroupBy(x => x.I3D).Select(x => x.First()).Where(f => _userSelectedCustomer?.Customer == null || f.CustomerI3D == _userSelectedCustomer.Customer.I3D).ToList();

        // Each device's ShortName becomes the row's IP. Adding a row attaches the property handler
        // but pushes nothing, hence the explicit push after the loop. Example: results with ids 5,
        // 5 and 7, where 7 belongs to another customer, yield one row.
        devices.Data.Result.Select(x => new IISClassViewModel
        {
            IP = x.ShortName
        }).ForEach(x => { Connections.Add(x); });

        PushInventoryData();
    }

    /// <summary>
    /// Asks for OS feature 2 for the given customers, casting the ids to int? to fit the filter. An
    /// error shows a message and returns an empty list, as does an empty result, so the caller can
    /// always concatenate. Ids may repeat; SearchIisServer removes the duplicates.
    /// </summary>
    public async Task<List<int>> SearchIISFromOSFeature(List < int > customers)
    {
        var devices = await _assetManagementOsFeaturesService.GetAssetManagementOsFeaturesByFilterAsync(new AssetManagementOSFeatureFilter
        {
            FeatureID     = 2,
            CustomerI3Ds  = customers.Cast < int ?>().ToList()
        });

        if (devices.IsError)
        {
            _messageManager.ShowError(string.Format(IISInventoryViewModel_SearchIISFromOSFeature_EsIstFolgenderFehlerBeimLadenDerServerRollenAufgetreten01, Environment.NewLine, devices.Message), MessageCaptions.WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
            return new List < int > ();
        }

        if (devices.Data.Result.Count == 0)
        {
            return new List<int>();
        }

        var deviceI3Ds = devices.Data.Result.Select(x => x.DeviceI3D).ToList();

        return deviceI3Ds;
    }

    public async Task<List < int >> SearchIISFromServices(List<int> customers)
    {
        // Filters by the IIS service name alone; here the data is read as a plain list rather than
        // through Result.
        var devices = await _assetManagementServerService.GetAllAssetManagementServicesByFilter(new AssetManagementServiceFilter
        {
            ServiceName = new List<string>() { AssetManagementServices.InternetInformationServices },
            CustomerI3Ds = customers
        });

        if (devices.IsError)
        {
            _messageManager.ShowError(string.Format(IISInventoryViewModel_SearchIISFromServices_EsIstFolgenderFehlerBeimLadenDerServiceAufgetreten01, Environment.NewLine, devices.Message), MessageCaptions.WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
            return new List<int>();
        }

        var deviceI3Ds = devices.Data.Select(x => x.DeviceI3D).ToList();

        return deviceI3Ds;
    }

    /// <summary>
    /// Adds a blank row for manual entry. Its empty IP keeps it out of the pushed list until an IP
    /// is typed, which then re-pushes through the row handler. When there is no collection, nothing
    /// happens.
    /// </summary>
    public void New()
    {
        if (Connections != null)
        {
            Connections.Add(new IISClassViewModel());
            PushInventoryData();
        }
    }

    /// <summary>
    /// Removing goes through CollectionChanged, which detaches the row, and the data is pushed
    /// again here.
    /// </summary>
    public void Remove()
    {
        // With no selected row the call does nothing.
        if (SelectedConnection != null)
        {
            if (Connections != null)
            {
                Connections.Remove(SelectedConnection);
                PushInventoryData();
            }
        }
    }
}
