/*
 * Lets the user pick a customer's devices that are not yet at a given site and assign them to it.
 * Initialize must run first: it stores the site, loads the customer's devices and builds a list
 * grouped by device class. Typing in SearchPattern rebuilds that list, filtered by short name, and
 * remembers checks on entries the filter hides. SaveCommand sets the site id on each checked
 * device and saves them concurrently. It then either shows the collected errors or raises
 * ActionKind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.MoveDeviceManagement;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.AddDevicesToCustomerSite;

public sealed class AddDevicesToCustomerSiteViewModel : Screen
{
    private readonly IAssetManagementServerService _serverService;
    private readonly IMessageManager _messageManager;
    private int _customerI3D;
    private BindableCollection<AddDevicesToCustomerSiteModel> _devices;
    private List<AssetManagementDeviceDTO> _loadedDevices;
    /// <summary>
    /// Raised with MoveDeviceToNewSite only after every save in SafeDevices has succeeded.
    /// </summary>
    public EventHandler<DeviceActionKind> ActionKind;
    private CustomerSite _site;
    private string _searchPattern;

    public ICommand SaveCommand { get; set; }

    public BindableCollection<AddDevicesToCustomerSiteModel> Devices
    {
        get => _devices;
        set
        {
            if (Equals(value, _devices))
            {
                return;
            }

            _devices = value;
            NotifyOfPropertyChange();
        }
    }
    
    public string SearchPattern
    {
        get => _searchPattern;
        set
        {
            if (value == _searchPattern)
            {
                return;
            }

            _searchPattern = value;
            NotifyOfPropertyChange();
            // The task is discarded without awaiting, so each change starts its own search.
            SearchDevice().Forget();
        }
    }

    public AddDevicesToCustomerSiteViewModel(IAssetManagementServerService serverService,
        IMessageManager messageManager)
    {
        _serverService = serverService;
        _messageManager = messageManager;

        DisplayName = LocalizedStrings.AddDevicesToCustomerSiteViewModel_AddDevicesToCustomerSiteViewModel_HinzufügenZu;

        InitCommands();
    }

    private void InitCommands()
    {
        SaveCommand = new AsyncCommand(SafeDevices);
    }

    private async Task<List<AssetManagementDeviceDTO>> LoadDevices()
    {
        // Requests all of the customer's devices sorted by ShortName, with no search text and no
        // TPM restriction; filtering by site happens later in CreateDeviceList.
        var devicesResult = await _serverService.GetAllAssetManagementDeviceByCustomer(new GetAssetManagementDeviceByIdentifierRequest
        {
            CustomerI3D = _customerI3D,
            SortOrderColumn = "ShortName",
            SearchValue = "",
            TpmModuleOnly = false
        });

        var devicesList = devicesResult!.Data!.ToList();
        return (devicesList.Count == 0) ? null : devicesList;
    }

    private async Task SafeDevices()
    {
        if (Devices is null)
        {
            return;
        }

        // Only entries in the list currently shown count, so checks remembered for entries hidden
        // by the search filter are not included.
        List<DevicesInfoModel>? devicesToAdd = Devices.SelectMany(x => x.DeviceInfo).ToList().Where(x => x.IsSelected).ToList();

        foreach (DevicesInfoModel device in devicesToAdd)
        {
            // The loaded DTOs are changed in place, so later CreateDeviceList calls leave these
            // devices out because their site id now equals the site's.
            _loadedDevices.Where(x => x.I3D == device.DeviceI3D).ForEach(x => x.CustomerSiteI3D = _site.I3D);
        }

        List<AssetManagementDeviceDTO>? ad = _loadedDevices.Where(x => devicesToAdd.Any(y => y.DeviceI3D == x.I3D)).ToList();

        List<string> errorMessages = new List<string>();
        List<Task> tasks = new List<Task>();

        foreach (AssetManagementDeviceDTO deviceDto in ad)
        {
            // Each save runs on the thread pool alongside the others, so errorMessages is shared
            // between threads and every add happens under its lock.
            tasks.Add(Task.Run(async () =>
            {
                try
                {
                    Result<AssetManagementDeviceDTO>? result = await _serverService.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest
                    {
                        Device = deviceDto
                    });

                    // A failed result or a thrown exception only adds a message, so one failing
                    // device does not stop the others.
                    if (result.IsError)
                    {
                        lock (errorMessages)
                        {
                            errorMessages.Add(result.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lock (errorMessages)
                    {
                        errorMessages.Add(ex.Message);
                    }
                }
            }));
        }

        await Task.WhenAll(tasks);

        if (errorMessages.Count != 0)
        {
            // Messages are separated by a blank line; two failures A and B show as A, an empty
            // line, then B.
            _messageManager.ShowError(string.Join("\n\n", errorMessages), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
        }
        else
        {
            ActionKind?.Invoke(this, DeviceActionKind.MoveDeviceToNewSite);
        }
    }

    private List<string> _allDeviceClasses;
    /// <summary>
    /// Checks remembered across searches, by device id and by class name; SearchDevice updates them
    /// and ReselectSelectedDevices reapplies them.
    /// </summary>
    private List<DevicesInfoModel> _selectedDevices;
    private List<AddDevicesToCustomerSiteModel> _selectedDeviceClasses;
    private BindableCollection<AddDevicesToCustomerSiteModel> _originalDevicesList;

    public async Task Initialize(CustomerSite site)
    {
        // The whole setup runs on the thread pool. If the customer has no devices it returns
        // early, leaving Devices and _loadedDevices unset, so saving and searching do nothing.
        await Task.Run(async () =>
        {
            _customerI3D = site.CustomerI3D;
            _site = site;
            DisplayName = string.Format(LocalizedStrings.AddDevicesToCustomerSiteViewModel_Inizialize_HinzufügenZu0, site.Name);

            List<AssetManagementDeviceDTO> loadedDevices = await LoadDevices();

            if (loadedDevices is null || loadedDevices.Count == 0)
            {
                return;
            }

            _loadedDevices = loadedDevices;

            _allDeviceClasses = loadedDevices.Select(x => x.DeviceClass).Distinct().ToList();

            if (_allDeviceClasses == null)
            {
                return;
            }

            List<AddDevicesToCustomerSiteModel> newDeviceList = CreateDeviceList();
            // Both collections wrap the same model objects, which is why ReselectSelectedDevices
            // clears their checks before reapplying the remembered ones.
            Devices = new BindableCollection<AddDevicesToCustomerSiteModel>(newDeviceList);
            _originalDevicesList = new BindableCollection<AddDevicesToCustomerSiteModel>(newDeviceList);
        });
    }

    private async Task SearchDevice()
    {
        if (_loadedDevices == null)
        {
            return;
        }

        await Task.Run(() =>
        {
            List<DevicesInfoModel> checkedDevices = new List<DevicesInfoModel>(Devices.SelectMany(x => x.DeviceInfo.Where(y => y.IsSelected)));
            List<AddDevicesToCustomerSiteModel> checkedDevicesClasses = new List<AddDevicesToCustomerSiteModel>(Devices.Where(x => x.DeviceClassIsSelected));

            // Remembered selections for visible entries are replaced by their current state, while
            // selections hidden by the current filter are kept.
            List<DevicesInfoModel> visibleDevices = Devices.SelectMany(x => x.DeviceInfo).ToList();
            // Example: remembered ids 3 and 7, visible ids 7 and 8, checked id 8. Id 3 stays
            // because it is hidden, 7 is dropped because it is visible and unchecked, and 8 is
            // added, giving 3 and 8.
            _selectedDevices = _selectedDevices.EmptyIfNull()
                .Where(x => visibleDevices.All(y => y.DeviceI3D != x.DeviceI3D)).Concat(checkedDevices).ToList();

            _selectedDeviceClasses = _selectedDeviceClasses.EmptyIfNull()
                .Where(x => Devices.All(y => y.DeviceClass != x.DeviceClass)).Concat(checkedDevicesClasses).ToList();

            if (string.IsNullOrWhiteSpace(SearchPattern))
            {
                ReselectSelectedDevices(_originalDevicesList);
                return;
            }

            List<AddDevicesToCustomerSiteModel> filteredDevice = CreateDeviceList(this.SearchPattern);

            ReselectSelectedDevices(filteredDevice);
        });
    }

    /// <summary>
    /// Filtered lists hold fresh model objects, so earlier selections are reapplied by device id
    /// and class name. The unfiltered list reuses its objects, so their old checks are cleared
    /// first.
    /// </summary>
    private void ReselectSelectedDevices(IList<AddDevicesToCustomerSiteModel> devices)
    {
        Devices = new BindableCollection<AddDevicesToCustomerSiteModel>(devices);
        // Clearing a class flag also unchecks its devices through the DeviceClassIsSelected
        // setter, but only when the flag was set; the inner pass clears devices that were checked
        // on their own.
        Devices.ForEach(x =>
        {
            x.DeviceClassIsSelected = false;
            x.DeviceInfo.ForEach(y => y.IsSelected = false);
        });

        if (_selectedDevices != null)
        {
            foreach (DevicesInfoModel device in _selectedDevices)
            {
                // Matched by DeviceI3D, since filtered lists hold new objects for the same
                // devices.
                Devices.SelectMany(x => x.DeviceInfo).Where(x => x.DeviceI3D == device.DeviceI3D).ForEach(x => x.IsSelected = true);
            }
        }

        if (_selectedDeviceClasses == null)
        {
            return;
        }

        // Classes are reapplied after devices, and setting a class flag checks every device shown
        // in that group, so a remembered class ends with all its visible devices checked.
        foreach (AddDevicesToCustomerSiteModel deviceClass in _selectedDeviceClasses)
        {
            Devices.Where(x => x.DeviceClass == deviceClass.DeviceClass).ForEach(x => x.DeviceClassIsSelected = true);
        }
    }

    /// <summary>
    /// For each known class, keeps the devices of that class whose site id differs from the current
    /// site. When a filter is given, it also requires ShortName to contain the filter, ignoring
    /// case. Classes with no matches are left out, and each group is sorted by name. Example:
    /// filter "pc" keeps "PC-01" and "Laptop-pc" but drops a class holding only "Printer".
    /// </summary>
    private List<AddDevicesToCustomerSiteModel> CreateDeviceList(string? filter = null)
    {
        List<AddDevicesToCustomerSiteModel> newDeviceList = new List<AddDevicesToCustomerSiteModel>();

        foreach (string deviceClass in _allDeviceClasses)
        {
            List<DevicesInfoModel> devicesInfo = _loadedDevices.Where(x => (x.DeviceClass == deviceClass) && (x.CustomerSiteI3D != _site.I3D)
                                                                                                          && (filter == null
                                                                                                              || x.ShortName.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) >= 0))
                .Select(x => new DevicesInfoModel { DeviceI3D = x.I3D, DeviceName = x.ShortName }).ToList();

            if (devicesInfo.Count >= 1)
            {
                // DeviceInfo is assigned through its setter, which wires the group to each
                // device's selection changes.
                newDeviceList.Add(new AddDevicesToCustomerSiteModel
                {
                    DeviceClass = deviceClass,
                    DeviceInfo = devicesInfo.OrderBy(x => x.DeviceName).ToList()
                });
            }
        }

        return newDeviceList;
    }
}
