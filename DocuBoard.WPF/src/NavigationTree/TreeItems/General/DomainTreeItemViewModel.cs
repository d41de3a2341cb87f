/*
 * Builds the infrastructure node of the navigation tree for one customer, and optionally one site,
 * and fills it with one child node per device category. Initialize must be called after
 * construction: it stores the ids, may add a context-menu entry, and then creates the children,
 * each of which gets the same ids. The node itself shows no grid: it has no columns and its data
 * is null. The delete entry asks for confirmation, fetches the customer's active devices to warn
 * about installed crawlers, and calls the customer service. On success it rebuilds the children.
 */
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.AuthorisationAnalysis;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Igel;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.LinuxDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.MacDevices;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.General
{
    public class DomainTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used only by DeleteInventory, to delete the customer's whole inventory on the server.
        /// </summary>
        private readonly ICustomerService _customerService;
        /// <summary>
        /// Shows the error text when the server reports a failed delete.
        /// </summary>
        private readonly IMessageManager _messageManager;

        public DomainTreeItemViewModel(IEventAggregator eventAggregator,
            ICustomerService customerService,
            IMessageManager messageManager) : base(eventAggregator)
        {
            _customerService = customerService;
            _messageManager = messageManager;

            Image = new BitmapImage(ResourceLinks.Domaene);
        }

        /// <summary>
        /// Zero until Initialize runs; passed on to every child and used as the delete and
        /// device-query filter.
        /// </summary>
        private int _customerI3D;

        /// <summary>
        /// Null means the whole customer rather than one site; only then is the delete entry
        /// offered.
        /// </summary>
        private int? _customerSiteI3D;

        public override string DisplayText
        {
            get { return LocalizedStrings.DomainTreeItemViewModel_Infrastruktur; }
        }

        /// <summary>
        /// Empty columns and null data mean this node has no grid of its own; its content is its
        /// children.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get { return new DisplayColumn[] { }; }
        }

        public override IList<object> Data
        {
            get { return null; }
        }

        /// <summary>
        /// Returns this so the call can be chained after IoC.Get, as this class does for its own
        /// children. A second call would add a second menu entry and a second set of children,
        /// because nothing is cleared here.
        /// </summary>
        public DomainTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            // The delete entry is offered only when the feature is on, no site is selected (the
            // delete removes the whole customer's inventory, not one site's) and the login kind is
            // not BradefenComplete.
            if(Features.DeleteCustomer && !_customerSiteI3D.HasValue && DocuBoard.Common.Extensions.TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.BradefenComplete)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteInventory, LocalizedStrings.DomainTreeItemViewModel_DomainTreeItemViewModel_GanzesInventarLöschen, ResourceLinks.Images.Delete));
            }

            // Runs after the ids are stored, because every child is initialized with them.
            CreateChildren();

            return this;
        }

        /// <summary>
        /// Only adds children, in this fixed order, and never clears. A caller that rebuilds the
        /// node, as DeleteInventory does, must clear Children first.
        /// </summary>
        private void CreateChildren()
        {
            Children.Add(IoC.Get<DeviceTypActiveDirectoryTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypWindowsTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeMacSystemTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeLinuxSystemTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<NetworkManagementRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeIgelSystemTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypSNMPTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypSQLTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypExchangeTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeIISTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeDHCPTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DNSRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeBackupTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeEvteToTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<DeviceTypeHyperVTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
            Children.Add(IoC.Get<CustomDeviceRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));

            if (Features.AutorisationAnalysis)
            {
                // Unlike the other children, this node gets no customer or site ids and is added
                // only while the feature flag is on.
                Children.Add(IoC.Get<AuthorisationAnalysisRootTreeItemViewModel>());
            }
        }

        /// <summary>
        /// Started from the context-menu entry. Nothing awaits it, so its awaited calls finish
        /// after the menu action has returned.
        /// </summary>
        private async void DeleteInventory()
        {
            MessageBoxResult dialogResult = DXMessageBox.Show(LocalizedStrings.DeleteInventory_WollenSieWirklichAlleInventardatenUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);

            // Runs right after the first dialog, whatever the answer, and filters by customer
            // only, not by site.
            var devices = await IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter
            {
                CustomerI3D = _customerI3D
            });

            if (dialogResult == MessageBoxResult.Yes)
            {
                // The second warning appears only if at least one device has the flag set and a
                // non-null version. The count in the text checks only the flag, so with three
                // flagged devices of which one has a version, the warning appears and reports
                // three.
                if (devices.Data.Any(x =>
                    x.IsSystemCralwerInstalled.GetValueOrDefault() && x.SystemCrawlerVersion != null))
                {
                    var messageBoxResult =
                        DXMessageBox.Show(
                            LocalizedStrings.DeleteInventory_InDemZuLöschendenBaumSindAuf +
                            devices.Data.Count(x => x.IsSystemCralwerInstalled.GetValueOrDefault()) +
                            LocalizedStrings.DomainTreeItemViewModel_DeleteInventory_GerätenSystemcrawlerInstalliertWollenSieWirklichAllesUnwiderruflichLöschen,
                            LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                            MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    // Only an explicit No cancels; Yes falls through to the delete.
                    if (messageBoxResult == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // The loading window is disposed when the block ends, on the error path as well as
                // on success.
                using (LoadingWindow.Show(LocalizedStrings.DomainTreeItemViewModel_DeleteInventory_LöscheInventar))
                {
                    var result = await _customerService.DeleteInventoryByCustomer(_customerI3D);

                    if (result.IsError)
                    {
                        // On failure the tree is left unchanged; the format string gets a line
                        // break and the server's message.
                        _messageManager.ShowError(string.Format(LocalizedStrings.DomainTreeItemViewModel_DeleteInventory_EsIstFolgenderFehlerBeimLöschenAllerInventardatenAufgetreten01, Environment.NewLine, result.Message));
                    }
                    else
                    {
                        // On success the old children are removed before CreateChildren adds the
                        // category nodes again.
                        Children.Clear();
                        CreateChildren();
                    }
                }
            }
        }
    }
}
