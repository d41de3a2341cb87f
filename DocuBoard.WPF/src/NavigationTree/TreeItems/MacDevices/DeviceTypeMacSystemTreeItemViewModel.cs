/*
 * Lists a customer's macOS devices as one tree node whose children are per-device nodes, and shows
 * the same devices in a grid through Data and Columns. Initialize records the customer and
 * optional site and has to be called before LoadData, whose server filter is built from those
 * fields. LoadData does its work only once: it requests asset management tree information, keeps
 * the macOS entries in Devices, notifies the grid, then creates a WindowsSystemTreeItemViewModel
 * child for each device, sorted by short name. DetailsRequested selects one of those children, and
 * the delete menu entry removes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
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
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using Bradefen.Interfaces.Administration.Connections;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.MacDevices
{
    public class DeviceTypeMacSystemTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        /// <summary>
        /// Both stay at their defaults (customer 0, no site) until Initialize runs.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// When null, the ?. in LoadData turns it into a null site list in the filter.
        /// </summary>
        private int? _customerSiteI3D;

        public DeviceTypeMacSystemTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new BitmapImage(ResourceLinks.Mac);
            Devices = new List<AssetManagementDeviceTreeInformationDTO>();

            // The menu entry exists only if the customer delete feature is enabled and the user is
            // not logged in as a sub-customer.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.SubCustomer)
            ContextMenu.Add(new MenuItemViewModel(DeleteChildren,LocalizedStrings.CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_AlleGeräteLöschen,ResourceLinks.Images.Delete));
        }
        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.DeviceTypeMacSystemTreeItemViewModel_MacSysteme;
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
        /// Initialized to an empty list so Data never meets a null list before loading.
        /// </summary>
        public List<AssetManagementDeviceTreeInformationDTO> Devices { get; set; }

        public override IList<object> Data
        {
            get
            {
                // A fresh copy is made on each read, so later changes to Devices reach the grid
                // only after the notification raised in LoadData.
                return Devices.Cast<object>().ToList();
            }
        }

        /// <summary>
        /// Returning this lets callers resolve the node and initialize it in one expression.
        /// </summary>
        public DeviceTypeMacSystemTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // The match uses == with an object operand, which compares references, so only the
            // same DTO instance that was passed to a child's Initialize will select that child.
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

            // Marking the load before the await keeps calls that overlap the request from running
            // it again. A failed request also leaves the mark in place, so it is never repeated.
            _dataLoaded = true;

            var result = await _assetManagementServerService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter{CustomerI3Ds = _customerI3D.ObjectToList(), CustomerSiteI3Ds = _customerSiteI3D?.ObjectToList()});
            // An error leaves Devices unchanged (empty on the first load) and adds no child nodes.
            if (result.IsError)
                return;

            // Only entries whose device class is MacOS are kept; a null class never matches.
            Devices = result.Data.Where(f => f.DeviceClass != null && f.DeviceClass == ClientClassEnum.MacOS).ToList();

            // Both properties are raised, because Data is computed from Devices.
            NotifyOfPropertyChange(() => Devices);
            NotifyOfPropertyChange(()=>Data);

            // The tree shows devices sorted by short name, while Devices and the grid keep server
            // order. Children are never cleared here, and the load flag is what prevents
            // duplicates.
            foreach (var device in Devices.OrderBy(f=>f.ShortName))
            {
                var item = IoC.Get<WindowsSystemTreeItemViewModel>();
                item.Initialize(device);
                Children.Add(item);
            }
        }
        /// <summary>
        /// Bound as the context menu action, hence async void with no caller awaiting it.
        /// </summary>
        private async void DeleteChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_LöscheGerät))
                {
                    // A copy is iterated because successful deletes remove items from Children
                    // during the loop.
                    var children = new List<TreeItemViewModel>(Children);
                    // The explicit cast in the foreach throws InvalidCastException if any child is
                    // not a WindowsSystemTreeItemViewModel.
                    foreach (WindowsSystemTreeItemViewModel treeItemViewModel in children)
                    {
                        // Each delete is awaited before the next one starts. Nodes whose delete
                        // fails stay in the tree.
                        var deleteChildren = await treeItemViewModel.DeleteDeviceByParent();
                        if (deleteChildren.IsSuccess)
                            Children.Remove(treeItemViewModel);
                    }
                }
            }
        }
    }
}
