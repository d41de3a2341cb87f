/*
 * A tree node groups one customer's VM hosts under a single branch, optionally narrowed to one
 * customer site. Initialize must run first to store the customer and site keys, because LoadData
 * uses them to fetch hosts from the VM server service and adds one child node per host. The Data
 * and Columns members expose those children's host objects as grid rows. DetailsRequested maps a
 * clicked row back to its child node. Context-menu actions build a customer report and, when
 * allowed, delete every host's data one child at a time.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using static DocuBoard.WPF.Resources.ResourceLinks;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    public class DeviceTypeEvteToTreeItemViewModel : TreeItemViewModel
    {
        private readonly IReportManager _reportManager;
        private readonly IAssetManagementVmServerService _vmServerService;
        /// <summary>
        /// Stays 0 until Initialize runs, so LoadData before Initialize queries customer 0.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means no site filter; a value restricts LoadData to hosts whose CustomerSiteI3D
        /// matches it.
        /// </summary>
        private int? _customerSiteI3D;

        public DeviceTypeEvteToTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementVmServerService vmServerService, IReportManager reportManager) : base(eventAggregator)
        {
            _vmServerService = vmServerService;
            _reportManager = reportManager;
            ContextMenu.Add(new MenuItemViewModel(CreateReport, beltetra.iid.CXj(), ResourceLinks.Images.Report));
            // The delete action is only offered when the DeleteCustomer feature is on and the
            // login is not a web login; otherwise the menu holds just the report item.
            if (Features.DeleteCustomer&&TicketManager.LoginKind!=WebLoginType.Web)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
            Image = new BitmapImage(ResourceLinks.EvteTo);
        }

        public override string DisplayText => beltetra.iid.dh();

        public override DisplayColumn[] Columns
        {
            get
            {
                // Each read builds a fresh array of 16 columns with new converter instances, so
                // callers do not share column objects between reads.
                var columns = new DisplayColumn[16];

                columns[0] = new DisplayColumn(beltetra.iid.CXK(), beltetra.iid.CNh(), width: 143);

                columns[1] = new DisplayColumn(beltetra.iid.bt(), beltetra.iid.CXk(), converter: new VmHostSystemPowerStateToStringConverter());
                columns[2] = new DisplayColumn(LocalizedStrings.VmHostSystemConnectionStateToStringConverter_Convert_Verbunden, beltetra.iid.CXL(), converter: new VmHostSystemConnectionStateToStringConverter());
                columns[3] = new DisplayColumn(LocalizedStrings.LicenseProductSummaryView_Produkt, beltetra.iid.aEm(), width: 200);

                columns[4] = new DisplayColumn(beltetra.iid.CWR(), beltetra.iid.CXl(), width: 250);
                columns[5] = new DisplayColumn(LocalizedStrings.SmartCheckOutputResultDetailsView_Modell, beltetra.iid.of(), width: 150);

                columns[6] = new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_AnzahlCPUKerne, beltetra.iid.CXM());

                columns[7] = new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, beltetra.iid.Ms());
                columns[8] = new DisplayColumn(beltetra.iid.CXm(), beltetra.iid.Cwq());

                columns[9] = new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_BIOSVeröffentlichungsdatum, beltetra.iid.CXN());
                columns[10] = new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_ZuletztGestartet, beltetra.iid.CXn());
                columns[11] = new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, beltetra.iid.Vw());

                columns[12] = new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_VerwendeterSpeicher, beltetra.iid.CXO(), converter: new LongToBytesStringConverter());
                columns[13] = new DisplayColumn(LocalizedStrings.WindowsDeviceDetailsView_GesamterSpeicher, beltetra.iid.CXo(), converter: new LongToBytesStringConverter());

                columns[14] = new DisplayColumn(LocalizedStrings.LetzteInventarisierung, beltetra.iid.Cmz());
                columns[15] = new DisplayColumn(beltetra.iid.ES(), beltetra.iid.oN());

                return columns;
            }
        }

        /// <summary>
        /// Rows are the VMHost objects of the host children, in child order, so each row is the
        /// same instance a child holds and DetailsRequested can find it again.
        /// </summary>
        public override IList<object> Data => Children.OfType<EvteToHostTreeItemViewModel>().Select(f => (object)f.VMHost).ToList();

        /// <summary>
        /// Returns this so a newly resolved node can be set up and used in one expression.
        /// </summary>
        public DeviceTypeEvteToTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // The cast to object forces reference equality, so only the exact instance taken from
            // Data matches; an equal copy of a host finds nothing and the method returns.
            var treeItem = Children.OfType<EvteToHostTreeItemViewModel>().FirstOrDefault(f => (object)f.VMHost == data);
            if (treeItem == null)
                return;
            treeItem.IsSelected = true;
        }

        private async void CreateReport()
        {
            // Assumes a CustomerTreeItemViewModel ancestor exists; the report is filtered to this
            // customer and the EvteTo group.
            var customerTreeItemViewModel = GetParent<CustomerTreeItemViewModel>();
            // The filter lambda sets only the customer key from Initialize; the stored site key is
            // not passed to the report.
            await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer, f => { f.CustomerI3D = _customerI3D; }, ReportGroupFilter.EvteTo);
        }
        public override async Task LoadData()
        {
            var vmServers = await _vmServerService.GetAllAssetManagementVmHostByCustomer(_customerI3D);
            var servers = vmServers.Data;

            // A response without data ends the load with no children added.
            if (servers == null)
                return;

            if (_customerSiteI3D.HasValue)
            {
                // Lifted nullable equality: a host with a null site never matches a set site key.
                // For example, with key 5, hosts with site 5 stay and hosts with site 3 or null
                // are dropped.
                servers = servers.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            // Children are added in host-name order, which also sets the row order Data returns.
            foreach (var server in servers.OrderBy(f => f.HostName))
            {
                // Each host gets its own node resolved from the container, filled by Initialize
                // before it joins Children.
                var viewModel = IoC.Get<EvteToHostTreeItemViewModel>();
                viewModel.Initialize(server);
                Children.Add(viewModel);
            }
        }

        private async void DeleteChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.WollenSieWirklichAlleEvteToDatenUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            // Any answer other than Yes, including closing the dialog, leaves all data untouched.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The loading window stays up until the using block ends, after the last child's
            // delete has been awaited.
            using (LoadingWindow.Show(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_DeleteChildren_EvteToDatenLöschen))
            {
                // Iterating a copy lets the loop remove entries from Children without changing the
                // collection it is enumerating.
                var list = new List<TreeItemViewModel>(Children);
                foreach (var item in list)
                {
                    // The cast assumes every child is a EvteToHostTreeItemViewModel, which holds
                    // as long as LoadData is the only place adding children; any other child type
                    // throws InvalidCastException here.
                    var viewModel = (EvteToHostTreeItemViewModel)item;
                    // Children are deleted one after another. A child is removed only if its
                    // delete succeeded, so hosts that failed stay in the tree and can be retried.
                    if ((await viewModel.DeleteChildrenByParent()).IsSuccess)
                    {
                        Children.Remove(viewModel);
                    }
                }
            }
        }
    }
}
