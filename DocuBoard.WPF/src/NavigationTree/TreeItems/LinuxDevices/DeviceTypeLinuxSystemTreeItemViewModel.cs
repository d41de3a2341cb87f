/*
 * Lists a customer's Linux devices as one tree node whose children are per-device nodes, while the
 * grid shows the same devices through Data and Columns. Initialize stores the customer and
 * optional site, and must run before LoadData, which builds its server filter from them. LoadData
 * runs at most once: it fetches asset management tree information, keeps the Linux entries in
 * Devices, raises change notifications, then adds one WindowsSystemTreeItemViewModel child per
 * device. DetailsRequested and the delete menu entry both act on those children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DevExpress.Xpf.Core;
using Zenvirix.MVVM.Util.Util.Extensions;
using Zenvirix.MVVM.ViewModel;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using Bradefen.Interfaces.Administration.Connections;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.LinuxDevices
{
    public class DeviceTypeLinuxSystemTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        /// <summary>
        /// Both are set only by Initialize; until then the customer is 0 and the site null.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// A null site is passed to the filter as a null site list, because of the ?. in LoadData.
        /// </summary>
        private int? _customerSiteI3D;

        public DeviceTypeLinuxSystemTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new BitmapImage(ResourceLinks.Linux);
            Devices = new List<AssetManagementDeviceTreeInformationDTO>();

            // The bulk delete entry appears only when the customer delete feature is on and the
            // login is not a sub-customer.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.SubCustomer)
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren,LocalizedStrings.DeviceTypeLinuxSystemTreeItemViewModel_AlleLinuxGeräteLöschen,ResourceLinks.Images.Delete));
        }

        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.DeviceTypeLinuxSystemTreeItemViewModel_LinuxSysteme;
            }
        }
        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung, Hashes.ShortName),
                    new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, Hashes.OperatingSystem, width:250),
                    new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_LetzterBenutzer, Hashes.LastUser, width:150),
                    new DisplayColumn(LocalizedStrings.Seriennummer, Hashes.SerialNumber, width:200),
                    new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_RAMInGB, Hashes.RAM),
                    new DisplayColumn(LocalizedStrings.WindowsDeviceDashboardView_Prozessor, Hashes.Processor),
                    new DisplayColumn(LocalizedStrings.LinuxDeviceDashboardView_Grafikkarte, Hashes.GraphicsCard),
                    new DisplayColumn(LocalizedStrings.AgentDashboardView_LetzterKontakt, Hashes.LastContact),
                    new DisplayColumn(LocalizedStrings.CheckIPa_IPAdresse, Hashes.IPAdress),
                    new DisplayColumn(Hashes.Manufacturer, Hashes.Model),
                    new DisplayColumn(LocalizedStrings.MonitoringCheckTemplateManagementView_Festplatten, Hashes.HardDisks),
                    new DisplayColumn(LocalizedStrings.DeviceTypWindowsTreeItemViewModel_CustomerSide, Hashes.CustomerSite)
                };
            }
        }

        /// <summary>
        /// Starts empty so that Data and the grid work before LoadData has filled it.
        /// </summary>
        public List<AssetManagementDeviceTreeInformationDTO> Devices { get; set; }

        public override IList<object> Data
        {
            get
            {
                // Builds a new list on every read, so the grid gets a snapshot of Devices at the
                // time of the call.
                return Devices.Cast<object>().ToList();
            }
        }

        /// <summary>
        /// Returns this so the call can be chained right after resolving the node from the
        /// container.
        /// </summary>
        public DeviceTypeLinuxSystemTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // The child's Device is compared with == against an object, which is reference
            // identity, so data must be the very DTO instance held in Devices.
            var client = Children.OfType<WindowsSystemTreeItemViewModel>().FirstOrDefault(f => f.Device == data);
            if (client != null)
            {
                client.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            if (_dataLoaded)
                return;

            // The flag is set before the await, so a second call made while the request is running
            // returns at once. After an error the flag stays set, and later calls do not try
            // again.
            _dataLoaded = true;

            var result = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter{CustomerI3Ds = _customerI3D.ObjectToList(), CustomerSiteI3Ds = _customerSiteI3D?.ObjectToList()});
            // On error, Devices keeps its earlier (initially empty) list and no children are
            // added.
            if (result.IsError)
                return;

            // Keeps only entries classed as Linux; entries with no device class are dropped.
            Devices = result.Data.Where(f => f.DeviceClass != null && f.DeviceClass == ClientClassEnum.Linux).ToList();

            // Data is derived from Devices, so both names are raised for the grid to re-read.
            NotifyOfPropertyChange(() => Devices);
            NotifyOfPropertyChange(()=>Data);

            // Children are added in the order the server returned them, and nothing clears them
            // first; the loaded flag is what keeps them from being added twice.
            foreach (var device in Devices)
            {
                var item = IoC.Get<WindowsSystemTreeItemViewModel>();
                item.Initialize(device);
                Children.Add(item);
            }
        }
        /// <summary>
        /// Runs as the context menu action, so it is async void and nothing awaits it.
        /// </summary>
        private async void DeleteChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_LöscheGerät))
                {
                    // Copied first because Children is changed inside the loop.
                    var children = new List<TreeItemViewModel>(Children);
                    // The foreach casts each child to WindowsSystemTreeItemViewModel; a child of
                    // any other type would throw InvalidCastException.
                    foreach (WindowsSystemTreeItemViewModel treeItemViewModel in children)
                    {
                        // Deletions run one at a time. A child stays in the tree when its delete
                        // does not report success.
                        var deleteChildren = await treeItemViewModel.DeleteDeviceByParent();
                        if (deleteChildren.IsSuccess)
                            Children.Remove(treeItemViewModel);
                    }
                }
            }
        }
    }
}
