/*
 * Tree node for one monitored object, built from an overview record. When the node is selected, it
 * picks and loads a dashboard view model that matches the object's kind. OnSelected delegates to
 * InitializeContentViewModel, which chooses the dashboard type and then runs its Initialize on a
 * worker thread with the object's I3D, the web service settings and the data service. IsLoading is
 * raised while this runs, so a bound view can show progress. ContentViewModel is cached, so later
 * selections reuse it.
 */
using System.Windows.Media;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.ContentControls.Windows;
using BrimeVanDeviceTree.ContentControls;
using BrimeVanDeviceTree.WebService;
using System;
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.SQL;
using BrimeVanDeviceTree.ContentControls.Mac;
using BrimeVanDeviceTree.ContentControls.Linux;
using BrimeVanDeviceTree.ContentControls.Snmp;
using BrimeVanDeviceTree.ContentControls.Exchange;
using BrimeVanDeviceTree.ContentControls.IIS;
using BrimeVanDeviceTree.ContentControls.DHCP;
using BrimeVanDeviceTree.ContentControls.DNS;
using BrimeVanDeviceTree.ContentControls.HyperV;
using BrimeVanDeviceTree.ContentControls.EvteTo;
using BrimeVanDeviceTree.ContentControls.Backup;
using Bradefen.Interfaces;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems
{
    internal class DeviceTreeItem : TreeItemViewModel
    {
        private readonly WebserviceSettings _settings;
        private readonly DataService _webService;

        public DeviceTreeItem(AssetManagementDeviceTreeOverviewDTO data, ImageSource image, WebserviceSettings settings, DataService webService)
        {
            _settings = settings;
            _webService = webService;
            Image = image;
            Device = data;
        }

        public AssetManagementDeviceTreeOverviewDTO Device { get; }
       
        public override string DisplayText => Device?.ObjectName;
        public override ImageSource Image { get; }

        /// <summary>
        /// Stored and announced through SetProperty; nothing in this class reads or sets it.
        /// </summary>
        private bool _isConnectedToHelpdesk;
        public bool IsConnectedToHelpdesk
        {
            get => _isConnectedToHelpdesk;
            set => SetProperty(ref _isConnectedToHelpdesk, value, () => IsConnectedToHelpdesk);
        }

        private DeviceDashboardViewModel _contentViewModel;

        public DeviceDashboardViewModel ContentViewModel
        {
            get { return _contentViewModel; }
            set => SetProperty(ref _contentViewModel, value, () => ContentViewModel);
        }

        public async Task OnSelected()
        {
            await InitializeContentViewModel();            
        }

        public async Task InitializeContentViewModel()
        {

            // The dashboard is built once per node. Because ContentViewModel is assigned before
            // the first await, a second call made while loading is still in progress also returns
            // here at once.
            if (ContentViewModel != null)
            {
                return;
            }

            IsLoading = true;

            switch (Device.BradefenObjectKind)
            {
                case BradefenObjectKindNumeric.Device:
                    // DeviceClass is matched case-insensitively via ToLower, and workstations and
                    // servers share the Windows dashboard. An unknown or null class leaves
                    // ContentViewModel null, so the node gets no dashboard and loading simply
                    // ends.
                    switch (Device.DeviceClass?.ToLower())
                    {
                        case "workstation":
                        case "server":
                            ContentViewModel = new WindowsDeviceDashboardViewModel();
                            break;
                        case "mac":
                            ContentViewModel = new MacDeviceDashboardViewModel();
                            break;
                        case "linux":
                            ContentViewModel = new LinuxDeviceDashboardViewModel();
                            break;
                    }

                    break;
                case BradefenObjectKindNumeric.SNMPDevice:
                    ContentViewModel = new SnmpDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.MSSQLInstance:
                    ContentViewModel = new SqlDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.Exchange:
                    ContentViewModel = new ExchangeDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.IISServer:
                    ContentViewModel = new IISDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.DHCPServer:
                    ContentViewModel = new DhcpDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.DNSServer:
                    ContentViewModel = new DnsDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.HyperV:
                    ContentViewModel = new HyperVDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.EvteTo:
                    ContentViewModel = new EvteToDeviceDashboardViewModel();
                    break;
                case BradefenObjectKindNumeric.BackupSystem:
                    ContentViewModel = new BackupDeviceDashboardViewModel();
                    break;
                default:
                    ContentViewModel = null;
                    break;
            }

            // Loading happens only when a dashboard was chosen; for unmatched kinds the method
            // just clears IsLoading.
            if (ContentViewModel != null)
            {
                try
                {
                    // Initialize runs via Task.Run so the UI thread stays free. When no data
                    // service was passed in, a DataService built with two null arguments is handed
                    // over instead.
                    await Task.Run(() => ContentViewModel.Initialize(Device.I3D,_settings, _webService ?? new DataService(null, null)));
                }
                catch
                {
                    // Clearing the dashboard on failure lets the next selection try again, instead
                    // of hitting the early return with a view model that failed to initialize.
                    ContentViewModel = null;
                    IsLoading = false;
                    throw;
                }
            }

            // If Initialize throws, IsLoading is reset in the catch block above before rethrowing.
            IsLoading = false;

        }

        private bool _isLoading;

        /// <summary>
        /// True while InitializeContentViewModel chooses and initializes a dashboard, false
        /// otherwise.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set => SetProperty(ref _isLoading, value, () => IsLoading);
        }
    }
}
