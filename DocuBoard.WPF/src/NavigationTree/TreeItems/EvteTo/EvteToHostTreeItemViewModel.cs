/*
 * Shows one EvteTo host as a navigation tree node whose grid lists the machines it hosts.
 * Initialize stores the host DTO, which DisplayText, LoadData, deletion and site selection all
 * read, so it must run before any of them. LoadData fills Children with a custom-category node, a
 * document node and one machine node per machine returned by the VM server service. Data then
 * turns those machine nodes into rows that match Columns. The context menu offers deletion to
 * non-WebCustomer logins and site selection to everyone, and a site change reloads the customer's
 * site list higher up the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.Common;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DevExpress.Xpf.Core;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Converter;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Interfaces;
using DocuBoard.WPF.Extensions;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo
{
    public class EvteToHostTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementVmServerService _vmServerService;
        private readonly IWindowManager _windowManager;
        public EvteToHostTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementVmServerService vmServerServie, IWindowManager windowManager) : base(eventAggregator)
        {
            _vmServerService = vmServerServie;
            _windowManager = windowManager;

            // The delete entry is added only when the login kind is anything other than
            // WebCustomer, so customer logins see site selection alone; when it is present, delete
            // comes first in the menu.
            if (TicketManager.LoginKind != WebLoginType.WebCustomer)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.EvteToHostTreeItemViewModel_EvteToHostTreeItemViewModel_VMHostLöschen, ResourceLinks.Images.Delete));
            }

            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
            Image = new BitmapImage(ResourceLinks.EvteToServer);
        }

        public AssetManagementVMHostDTO VMHost { get; private set; }

        /// <summary>
        /// Falls back to the generic device label when the host name is null; VMHost itself must
        /// already be set through Initialize, or reading this throws.
        /// </summary>
        public override string DisplayText => VMHost.HostName ?? BradefenResources.LabelDevice;

        /// <summary>
        /// Column keys are property names of HostMachineRow, so they stay in step with the row objects that
        /// Data builds.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(LocalizedStrings.HyperVCheckOutputResultDetailsView_Maschine, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.CM)),
            new DisplayColumn(LocalizedStrings.EvteToHostTreeItemViewModel_Hostet, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.HN), width: 210),
            new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.PWS), converter: new VirtualMachinePowerStateToStringConverter()),
            new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Betriebssystem, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.GON)),
            new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_VerwendeterSpeicher, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.UTS), converter: new LongToBytesStringConverter()),
            new DisplayColumn(LocalizedStrings.EvteToHostTreeItemViewModel_KonfigurationsVersion, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.VHV)),
            new DisplayColumn(LocalizedStrings.DeviceTypeEvteToTreeItemViewModel_AnzahlCPUKerne, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.NC)),
            new DisplayColumn(LocalizedStrings.EvteToHostTreeItemViewModel_RAM, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.MMB), converter: new LongToBytesStringConverter{StartByteUnit = DocuBoard.Common.Converter.LongToBytesStringConverter.OnlyByteUnit.Megabyte}),
            new DisplayColumn(LocalizedStrings.LetzteInventarisierung, nameof(HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>.LIds))
        };

        /// <summary>
        /// Only EvteToMachineTreeItemViewModel children become rows, because OfType skips the
        /// custom-category and document nodes that LoadData also adds. A fresh list is built on
        /// each read, so it follows the current children and is empty before LoadData has run.
        /// </summary>
        public override IList<object> Data
        {
            get { return Children.OfType<EvteToMachineTreeItemViewModel>().Select(f => new HostMachineRow<AssetManagementVMMachineDTO, AssetManagementVMHardwareDTO>(f.Machine, f.Hardware)).ToList<object>();}
        }

        private async void DeleteDevice()
        {
            // Nothing is sent to the server unless the user answers Yes.
            if (DXMessageBox.Show(LocalizedStrings.EvteToHostTreeItemViewModel_DeleteDevice_WollenSieDiesenVMHostWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // The loading window is disposed when the using block ends, which is after the
                // awaited delete call has completed.
                using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_LöscheGerät))
                {
                    var result = await _vmServerService.DeleteEvteToHost(VMHost.I3D);
                    // The node leaves its parent's Children only on a successful result; on
                    // failure it stays in the tree and no message is shown.
                    if (result.IsSuccess)
                    {
                        Parent?.Children.Remove(this);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same server-side delete as the menu command, but without confirmation, loading
        /// window or removal from the tree, and hands the result to the caller to act on.
        /// </summary>
        public async Task<DocuBoard.Common.Helper.Result> DeleteChildrenByParent()
        {
            var result = await _vmServerService.DeleteEvteToHost(VMHost.I3D);
            return result;
        }

        public override async Task LoadData()
        {
            // The two fixed child nodes are added before any machine, so they always sit first,
            // even when the machine query yields nothing.
            var deviceSoftware = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            deviceSoftware.Initialize(VMHost.I3D, AssetManagementCustomCategoryObjectKind.AgentEvteToHost, VMHost.CustomerI3D ?? 0, BradefenResources.LabelDevice);
            Children.Add(deviceSoftware);
            Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.EvteToHost, DirectoryReferenceKind.AssetManagementEvteToHost));

            var allMachines = (await _vmServerService.GetAllAssetManagementVmMachineByVmHost(VMHost.I3D)).Data;
           
            // A null Data leaves the node with just the two fixed children.
            if (allMachines == null)
            {
                return;
            }

            // Machines are collected in a local list with AddSorted keyed on DisplayText and
            // appended only afterwards, so they appear in name order; for hosted machines named
            // "web" and "db", "db" is added before "web".
            var machineTreeItems = new List<EvteToMachineTreeItemViewModel>();
            foreach (var item in allMachines)
            {
                var viewModel = IoC.Get<EvteToMachineTreeItemViewModel>();
                // Each machine is initialized in turn, and the next one starts only after this
                // await finishes.
                await viewModel.Initialize(item);
                machineTreeItems.AddSorted(viewModel, x => x.DisplayText);
            }

            foreach (var item in machineTreeItems)
            {
                Children.Add(item);
            }
        }

        public void Initialize(AssetManagementVMHostDTO vmHost)
        {
            VMHost = vmHost;
        }

        /// <summary>
        /// An async void wrapper, so the asynchronous site selection can serve as a parameterless
        /// menu action.
        /// </summary>
        private async void SelectSiteSync()
        {
            await SelectSite();
        }

        private async Task SelectSite()
        {
            var viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
            // A null customer id becomes 0 through GetValueOrDefault, and the host is passed as a
            // single-item list.
            await viewModel.Initialize(VMHost.CustomerI3D.GetValueOrDefault(), VMHost.ObjectToList());
            var success = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);
            // Comparing with true treats both false and null (closing the dialog without
            // confirming) as cancellation, which leaves the tree untouched.
            if (success != true)
            {
                return;
            }

            // Covers a host that sits under a device-type node, then a domain, then a customer
            // site, then the customer's site list. That list is cleared and reloaded without
            // awaiting, so the host can reappear under its newly chosen site; placements matching
            // neither pattern reload nothing.
            if (Parent is DeviceTypeEvteToTreeItemViewModel && Parent.Parent is DomainTreeItemViewModel && Parent.Parent.Parent is CustomerSiteTreeItemViewModel siteParent && siteParent.Parent is CustomerSitesTreeItemViewModel siteManagementcustomerSiteViewModel)
            {
                siteManagementcustomerSiteViewModel.Children.Clear();
                siteManagementcustomerSiteViewModel.Children.Refresh();
                siteManagementcustomerSiteViewModel.LoadData().Forget();
            }
            else if (Parent is DeviceTypeEvteToTreeItemViewModel && Parent.Parent is DomainTreeItemViewModel && Parent.Parent?.Parent is CustomerTreeItemViewModel customerViewModel)
            {
                // When the domain hangs directly under a customer node, the site list is looked up
                // among the customer's children; if the customer has none, nothing is reloaded.
                var customerSitesViewModel = customerViewModel.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);
                if (customerSitesViewModel == null)
                {
                    return;
                }

                customerSitesViewModel.Children.Clear();
                customerSitesViewModel.Children.Refresh();
                customerSitesViewModel.LoadData().Forget();
            }
        }
    }
}
