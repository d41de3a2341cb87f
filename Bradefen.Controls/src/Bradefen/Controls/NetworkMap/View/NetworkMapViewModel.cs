/*
 * Loads one customer's network map and lets the user manage diagram views of it. Load first
 * fetches the customer's SNMP devices and then the saved views, because every diagram view model
 * is built around the shared Devices collection. After the loading indicator closes, it fetches
 * device details and Dalrotia data in parallel and writes them onto those same device objects.
 * Commands create, edit, save and delete views. PNG/PDF export and the preview image stored on
 * save are not produced here: they are requested through events that a subscriber must handle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Controls.NetworkMap.Common.ExportManager;
using Bradefen.Controls.NetworkMap.Converter;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.Diagram;
using Bradefen.Controls.NetworkMap.View.Diagram.Edit;
using Bradefen.Controls.NetworkMap.View.DeviceDetails;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Dalrotia;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.NetworkMap.View;

public class NetworkMapViewModel : BindableBase, IViewModelWithLoading
{
    /// <summary>
    /// A handler of ExportToByteArrayRequested fills Data, and SaveView stores it as the view's
    /// preview; with no handler attached, Data stays null and the preview is saved as null.
    /// </summary>
    public class ExportToByteArrayEventArgs
    {
        public byte[] Data { get; set; }
    }
    public ObservableCollection<NetworkMapDiagramViewModel> Views
    {
        get
        {
            return _views;
        }
        set
        {
            SetProperty(ref _views, value, () => Views);
        }
    }

    public NetworkMapDiagramViewModel SelectedView
    {
        get
        {
            return _selectedView;
        }
        set
        {
            // SelectedViewChanged is raised on every assignment, even when SetProperty finds the
            // value unchanged.
            SetProperty(ref _selectedView, value, () => SelectedView);
            SelectedViewChanged?.Invoke(this, value);
        }
    }

    public ObservableCollection<AssetManagementDeviceData> Devices
    {
        get
        {
            return _devices;
        }
        set
        {
            SetProperty(ref _devices, value, () => Devices);
        }
    }

    public AssetManagementDeviceData SelectedDevice
    {
        get
        {
            return _selectedDevice;
        }
        set
        {
            SetProperty(ref _selectedDevice, value, () => SelectedDevice);
        }
    }

    public bool IsLoading
    {
        get => GetProperty(() => IsLoading);
        set => SetProperty(() => IsLoading, value);
    }

    public string LoadingMessage
    {
        get => GetProperty(() => LoadingMessage);
        set => SetProperty(() => LoadingMessage, value);
    }

    /// <summary>
    /// Save, edit and delete need a selected view; the export commands also need that view to be
    /// saved.
    /// </summary>
    public AsyncCommand NewViewCommand { get; }
    public AsyncCommand SaveViewCommand { get; }
    public AsyncCommand EditViewCommand { get; }
    public AsyncCommand DeleteViewCommand { get; }
    /// <summary>
    /// Executing this command does nothing; only its can-execute state, which follows CanExport,
    /// has any effect.
    /// </summary>
    public DelegateCommand DummyExportCommand { get; }
    public DelegateCommand ExportAsPngCommand { get; }
    public DelegateCommand ExportAsPdfCommand { get; }

    public INetworkMapConnector Connector { get; }

    public INetworkMapDialogManager DialogManager { get; }

    public event EventHandler<NetworkMapDiagramViewModel> SelectedViewChanged;
    public event EventHandler<ExportType> ExportRequested;
    public event EventHandler<ExportToByteArrayEventArgs> ExportToByteArrayRequested;

    /// <summary>
    /// customerI3D scopes every device and view request made by this instance.
    /// </summary>
    public NetworkMapViewModel(INetworkMapConnector connector, INetworkMapDialogManager dialogManager, int customerI3D)
    {
        Connector = connector;
        DialogManager = dialogManager;
        _customerI3D = customerI3D;

        NewViewCommand = new AsyncCommand(() => NewView());
        SaveViewCommand = new AsyncCommand((() => SaveView()), (() => CanSaveView()));
        EditViewCommand = new AsyncCommand((() => EditView()), (() => CanEditView()));
        DeleteViewCommand = new AsyncCommand((() => DeleteView()), (() => CanDeleteView()));
        DummyExportCommand = new DelegateCommand(() => { }, (() => CanExport()));
        ExportAsPdfCommand = new DelegateCommand((() => ExportAsPdf()), (() => CanExport()));
        ExportAsPngCommand = new DelegateCommand((() => ExportAsPng()), (() => CanExport()));

        // Load is started without being awaited, so the constructor returns before any data
        // arrives; Load shows its own errors in a message box.
        Load();
    }

    public async Task Load()
    {
        try
        {
            // Devices must be loaded before views, since LoadViews hands the Devices collection to
            // each diagram view model.
            using (this.Loading("Lade"))
            {
                await LoadDevices();
                await LoadViews();
            }

            // Runs after the loading indicator has closed. Both calls read Devices, and each sets
            // per-device Dalrotia fields.
            await Task.WhenAll(LoadDalrotiaInfos(), LoadDetails());
        }
        catch (Exception ex)
        {
            // A failure in any step, including the parallel pair, ends the load and is reported in
            // a single message box.
            DialogManager.ShowErrorMessageBox(ex.Message, "Fehler beim Laden");
        }
    }

    /// <summary>
    /// Requests SNMP details for this customer only, including ARP routings, ARP app cache and
    /// network map device details, and throws if the response status is Error.
    /// </summary>
    private async Task LoadDevices()
    {
        Response<AssetManagementSNMPDetailDTO> snmpDetails = await Connector.GetAllAssetManagementSNMPDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest()
        {
            Filter = new AssetManagementSNMPDetailFilter()
            {
                CustomerI3Ds = ((int?)_customerI3D).ObjectToList()
            },
            LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            {
                LoadSnmpArpRoutings = true,
                LoadSnmpArpAppCache = true,
                LoadSnmpArpNetworkMapDeviceDetail = true
            }
        });

        if (snmpDetails.Status == StatusCode.Error)
        {
            throw new Exception(snmpDetails.Message);
        }

        // A custom device type overrides the detected type for the tooltip, asset type and image;
        // a device with a blank name is shown by its IP address.
        List<AssetManagementDeviceData> data = snmpDetails.Result.Select(f => new AssetManagementDeviceData()
        {
            DisplayMember = !string.IsNullOrWhiteSpace(f.DeviceName) ? f.DeviceName : f.IPAddress,
            ToolTip = f.GenerateToolTip(f.CustomDeviceType ?? f.DeviceType),
            AssetType = (f.CustomDeviceType ?? f.DeviceType),
            Image = (ImageSource)new AssetTypeToImageConverter().Convert((f.CustomDeviceType ?? f.DeviceType), null, null, null),
            I3D = f.I3D,
            SnmpDetails = f
        }).ToList();
        // Connections are discovered only after the full list exists, so each device can be linked
        // to any other device of the customer.
        data.ForEach(f => f.DiscoverConnections(data));
        // Replaces the whole collection rather than changing it in place, so bindings receive a
        // property change.
        Devices = new(data);
    }

    /// <summary>
    /// Sends one batch request holding every device's MAC address, then pairs the results with
    /// devices by MAC.
    /// </summary>
    private async Task LoadDetails()
    {
        Response<AssetManagementNetworkMapItemDTO> detailsResult = await Connector.GetDetailsFromMacAddress(Devices.Select(f =>
        {
            return new GetDeviceDetailsByMacAddressRequestDeviceDetails
            {
                CustomerI3D = _customerI3D,
                MacAddress = f.SnmpDetails.MacAddress
            };
        }).ToList());

        if (detailsResult.Status == StatusCode.Error)
        {
            throw new Exception(detailsResult.Message);
        }

        var userResult = await Connector.GetDomainUser();
        foreach (AssetManagementDeviceData currentDevice in Devices)
        {
            // If several results share a MAC address, the first one wins; a device with no
            // matching result gets no DetailsViewModel.
            AssetManagementNetworkMapItemDTO currentDetails = detailsResult.Result.FirstOrDefault(f =>
            {
                return f.SNMPDevice?.MacAddress == currentDevice.SnmpDetails.MacAddress;
            });

            if (currentDetails != null)
            {
                // Every details view model receives the first domain user returned by the
                // connector.
                currentDevice.DetailsViewModel = new DeviceDetailsViewModel(currentDetails, currentDevice, userResult.Result.First());
                // Devices whose details have no Windows device lose any Dalrotia data they already
                // had.
                if (currentDetails.WindowsDevice == null && currentDevice.HasDalrotiaInformation)
                {
                    currentDevice.HasDalrotiaInformation = false;
                    currentDevice.DalrotiaInformation = null;
                }
            }
        }
    }

    private async Task LoadViews()
    {
        Response<NetworkMapViewDTO> viewResult = await Connector.GetNetworkMapViewsByFilter(new NetworkMapViewFilter()
        {
            CustomerI3D = _customerI3D
        });
        if (viewResult.Status == StatusCode.Error)
        {
            throw new Exception(viewResult.Message);
        }
        // One diagram view model is built for each saved view, and all of them share the Devices
        // collection.
        Views = new(viewResult.Result.Select(f =>
        {
            return new NetworkMapDiagramViewModel(Connector, DialogManager, f, Devices);
        }));

        // Whichever diagram raises the request, OnSaveRequested saves the currently selected view.
        Views.ForEach(f => f.SaveRequested += OnSaveRequested);
    }

    /// <summary>
    /// As an async void event handler it cannot pass exceptions to the caller, so it catches them
    /// and shows them.
    /// </summary>
    private async void OnSaveRequested(object sender, EventArgs e)
    {
        try
        {
            await SaveView();
        }
        catch (Exception ex)
        {
            DialogManager.ShowErrorMessageBox(ex.Message, "Fehler beim Speichern");
        }
    }

    /// <summary>
    /// Both requests use the same list of device I3Ds, and an Error status from either one throws.
    /// </summary>
    private async Task LoadDalrotiaInfos()
    {
        var deviceI3Ds = Devices.Select(f => f.I3D).ToList();

        Response<AssetManagementDalrotiaDeviceInformationDTO> dalrotiaInformationsResult = await Connector.GetDalrotiaInformationForDevices(deviceI3Ds);
        if (dalrotiaInformationsResult.Status == StatusCode.Error)
        {
            throw new Exception(dalrotiaInformationsResult.Message);
        }

        Response<AssetManagementDalrotiaConfigurationOverviewDTO> configurationResult = await Connector.GetDalrotiaConfigurationOverviewsByFilter(new DalrotiaConfigurationFilter()
        {
            DeviceI3Ds = deviceI3Ds
        });

        if (configurationResult.Status == StatusCode.Error)
        {
            throw new Exception(configurationResult.Message);
        }

        foreach (AssetManagementDalrotiaDeviceInformationDTO currentInfo in dalrotiaInformationsResult.Result)
        {
            // First throws if the server returns information for a device I3D that is not in
            // Devices.
            AssetManagementDeviceData device = Devices.First(f => f.I3D == currentInfo.DeviceI3D);
            // A device with no configuration overview still gets Dalrotia information, with a null
            // ModuleInfo.
            var assetManagementDalrotiaConfigurationOverviewDTO = configurationResult.Result?.FirstOrDefault(x => x.DeviceI3D == device.I3D);
            device.DalrotiaInformation = new()
            {
                Infos = currentInfo,
                ModuleInfo = assetManagementDalrotiaConfigurationOverviewDTO
            };
        }

        // The flag is derived from the data, so a device that received no information is marked
        // false.
        Devices.ForEach(f => f.HasDalrotiaInformation = f.DalrotiaInformation != null);
    }

    private bool CanDeleteView()
    {
        return SelectedView != null;
    }

    private async Task DeleteView()
    {
        // A dialog result of 1 cancels the deletion; any other result goes ahead.
        if (DialogManager.ShowMessageBox("Löschung", "Sind Sie sicher, dass Sie dieses Diagram löschen möchten?", MessageBoxButton.YesNo) == 1)
        {
            return;
        }

        using (this.Loading("Lösche"))
        {
            // A view that was never saved exists only locally, so it is only removed from Views.
            if (SelectedView.IsSaved == true)
            {
                await Connector.DeleteNetworkMapView(SelectedView.View.I3D);
            }
            Views.Remove(SelectedView);
        }
    }

    private bool CanEditView()
    {
        return SelectedView != null;
    }

    private async Task EditView()
    {
        var employeeResult = await Connector.GetAllEmployees();
        // The creator is looked up by employee I3D and passed as null when no employee matches.
        EditNetworkMapViewViewModel viewModel = new EditNetworkMapViewViewModel(SelectedView.SaveToModel(), employeeResult.Result.FirstOrDefault(f => f.I3D == SelectedView.View.CreatedByEmployeeI3D));

        bool? result = await DialogManager.ShowEditView(viewModel);
        if (result != true)
        {
            return;
        }

        using (this.Loading("Speichere"))
        {
            // The edited DTO replaces the view before saving, so if the save fails the change
            // remains locally and only an error box is shown.
            SelectedView.View = viewModel.Save();
            var saveResult = await Connector.SaveOrUpdateNetworkMapView(SelectedView.SaveToModel());
            if (saveResult.Status == StatusCode.Error)
            {
                DialogManager.ShowErrorMessageBox(saveResult.Message, "Fehler beim Speichern");
            }
        }
    }

    private bool CanSaveView()
    {
        return SelectedView != null;
    }

    /// <summary>
    /// Used by the command and by diagrams' SaveRequested events, and always works on SelectedView;
    /// an Error status throws.
    /// </summary>
    private async Task SaveView()
    {
        using (this.Loading("Speichere"))
        {
            NetworkMapViewDTO viewToSave = SelectedView.SaveToModel();
            // A CustomerI3D of 0 marks a view that has no customer yet, such as one created with
            // NewView, and it is given this customer.
            if (viewToSave.CustomerI3D == 0)
            {
                viewToSave.CustomerI3D = _customerI3D;
            }

            ExportToByteArrayEventArgs args = new ExportToByteArrayEventArgs();
            ExportToByteArrayRequested?.Invoke(this, args);
            viewToSave.Preview = args.Data;

            Response<NetworkMapViewDTO> result = await Connector.SaveOrUpdateNetworkMapView(viewToSave);
            if (result.Status == StatusCode.Error)
            {
                throw new Exception(result.Message);
            }

            // The server's returned copy replaces the local DTO, and IsSaved makes the export
            // commands available.
            SelectedView.View = result.Result.First();
            SelectedView.IsSaved = true;
        }
    }

    private async Task NewView()
    {
        // The dialog starts from an empty DTO with no creator; only its layout strategy and text
        // are used for the new diagram.
        EditNetworkMapViewViewModel viewModel = new EditNetworkMapViewViewModel(new NetworkMapViewDTO(), null);

        bool? result = await DialogManager.ShowEditView(viewModel);
        if (result != true)
        {
            return;
        }

        using (this.Loading("Generiere"))
        {
            NetworkMapViewDTO resultDTO = viewModel.Save();

            Response<EmployeePreviewDTO> userResult = await Connector.GetLoggedInUser();
            if (userResult.Status == StatusCode.Error)
            {
                throw new Exception(userResult.Message);
            }
            int currentUserI3d = userResult.Result.First().I3D;
            // The new diagram is built locally from the shared devices and the logged-in user's
            // I3D and is not stored until it is saved.
            NetworkMapDiagramViewModel newView = new NetworkMapDiagramViewModel(Connector, DialogManager, Devices, resultDTO.LayoutStrategy, resultDTO.Text, currentUserI3d);
            newView.SaveRequested += OnSaveRequested;
            Views.Add(newView);
            // The new view becomes the selection, which enables save, edit and delete.
            SelectedView = Views.Last();
        }
    }

    private bool CanExport()
    {
        return SelectedView != null && SelectedView.IsSaved;
    }

    /// <summary>
    /// The subscriber performs the export synchronously inside the loading scope, so the indicator
    /// covers the whole export.
    /// </summary>
    private void ExportAsPdf()
    {
        using (this.Loading("Exportiere"))
        {
            ExportRequested?.Invoke(this, ExportType.Pdf);
        }
    }

    private void ExportAsPng()
    {
        using (this.Loading("Exportiere"))
        {
            ExportRequested?.Invoke(this, ExportType.Png);
        }
    }

    /// <summary>
    /// Fixed at construction, it is sent as the customer filter in device and view requests and
    /// fills CustomerI3D on views saved without one.
    /// </summary>
    private readonly int _customerI3D;
    private ObservableCollection<NetworkMapDiagramViewModel> _views;
    private NetworkMapDiagramViewModel _selectedView;
    private ObservableCollection<AssetManagementDeviceData> _devices;
    private AssetManagementDeviceData _selectedDevice;
}
