/*
 * Builds a navigation-tree node that groups SNMP devices under a caption, with one
 * SNMPTreeItemViewModel child per device, and exposes those children's devices as rows for a grid
 * laid out by Columns. Initialize sets the caption and fills Children, so it must run before the
 * node is shown. DetailsRequested maps a grid row back to its child node. Both delete paths call
 * DeleteChildrenByParent on each child; the menu path removes successful children from the tree,
 * while the Result-returning path leaves Children unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP
{
    public class SNMPGroupedTreeItemViewModel : TreeItemViewModel
    {
        private string _displayText;

        public SNMPGroupedTreeItemViewModel(
            IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            // The delete entry is added only when the feature flag is on and the login is not a
            // customer login; otherwise the node has no delete menu item.
            if (Setup.Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Customer)
            {
                this.ContextMenu.Add(new MenuItemViewModel(this.DeleteChildren, LocalizedStrings.DeviceTypSNMPTreeItemViewModel_AlleSNMPDatenLöschen, ResourceLinks.Images.Delete));
            }
            this.Image = ResourceLinks.SNMP.GetCachedImage();
        }

        public override string DisplayText => _displayText;

        /// <summary>
        /// Each column pairs a localized header with a binding path taken from a property of
        /// AssetManagementSNMPDetailDTO, so the rows supplied by Data must be those DTOs. A new
        /// array is built on every read. The boolean protocol columns use a fixed width of 80 with
        /// best fit turned off.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[] {
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_IPAdresse,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.MainIPAdress)}") ,
            new DisplayColumn(LocalizedStrings.AgentDeploymentRulesView_Gerätename,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.DeviceName)}", width:175, showBestFit: false),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_Gerätetyp,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.DeviceTypeName)}"),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_HTTPAktiv,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.IsAcceptedHTTP)}", width:80, showBestFit: false),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_HTTPSAktiv,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.IsAcceptedHTTPS)}", width:80, showBestFit: false),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SNMPAktiv,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.IsAcceptedSNMP)}", width: 80, showBestFit: false),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_SSHAktiv,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.IsAcceptedSSH)}", width: 80, showBestFit: false),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_TelnetAktiv,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.IsAcceptedTelnet)}", width:80, showBestFit : false),
            new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.ManufacturerName)}"),
            new DisplayColumn(LocalizedStrings.SNMPGroupedTreeItemViewModel_VerwendetesMIBFile,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.MIBFileName)}"),
            new DisplayColumn(LocalizedStrings.LetzteInventarisierung,$"{StaticHelpers.BindingHelpers.GeneratePropertyName<AssetManagementSNMPDetailDTO>(x => x.LastInventory)}"),
        };

        /// <summary>
        /// Rebuilt on every read, and OfType skips children of any other type. Row order follows
        /// Children, which is device-name order when filled by Initialize.
        /// </summary>
        public override IList<object> Data => this.Children.OfType<SNMPTreeItemViewModel>().Select(f => (object)f.Device).ToList();

        /// <summary>
        /// Appends to Children without clearing them first, so a second call adds the devices
        /// again. Each device's child is awaited before it is added, so children are initialized
        /// one at a time.
        /// </summary>
        public async Task Initialize(string group, IEnumerable<AssetManagementSNMPDetailDTO> devices)
        {
            this._displayText = group;

            // OrderBy is stable, so devices with equal names keep their input order; for example,
            // names "b", "a", "a2" become children a, a2, b.
            foreach (var device in devices.OrderBy(f => f.DeviceName))
            {
                // Each child is resolved from the IoC container, so its dependencies come from
                // there.
                SNMPTreeItemViewModel viewModel = IoC.Get<SNMPTreeItemViewModel>();

                await viewModel.Initialize(device);

                this.Children.Add(viewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Matching uses reference equality on the device object, so data must be the same
            // instance that Data returned; any other object matches nothing and the method returns
            // without selecting anything.
            var treeItem = this.Children.OfType<SNMPTreeItemViewModel>().FirstOrDefault(f => f.Device == data);
            if (treeItem == null)
                return;
            treeItem.IsSelected = true;
        }

        /// <summary>
        /// Nothing awaits this async void handler, so the menu action returns before the deletion
        /// finishes.
        /// </summary>
        private async void DeleteChildren()
        {
            MessageBoxResult result = DXMessageBox.Show(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleSNMPDatenUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window is disposed when the block ends, which happens only after
                // every child's deletion has been awaited.
                using (LoadingWindow.Show(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen))
                {
                    // The copy is enumerated because Children.Remove runs inside the loop, and
                    // removing from the collection being enumerated would break the enumeration.
                    var children = new List<TreeItemViewModel>(this.Children);

                    foreach (var child in children)
                    {
                        // The cast assumes every child is an SNMPTreeItemViewModel; any other
                        // child type throws InvalidCastException here.
                        var viewModel = (SNMPTreeItemViewModel)child;

                        var deleteResult = await viewModel.DeleteChildrenByParent();

                        // A child whose deletion fails stays in the tree, and no message is shown
                        // for it.
                        if (deleteResult.IsSuccess)
                        {
                            this.Children.Remove(viewModel);
                        }
                    }
                }
            }
        }
        public async Task<Result> DeleteChildrenByParent()
        {
            try
            {
                // Unlike DeleteChildren, this enumerates Children directly and does not remove
                // anything, so the collection is not modified during the loop. Every child is
                // tried and the first failed per-child result is returned at the end; a thrown
                // exception also produces a failed Result.
                Result failed = null;
                foreach (TreeItemViewModel child in this.Children)
                {
                    var viewModel = (SNMPTreeItemViewModel)child;

                    var childResult = await viewModel.DeleteChildrenByParent();
                    if (!childResult.IsSuccess && failed == null)
                        failed = childResult;
                }

                return failed ?? Result.AsSuccess();
            }
            catch (Exception ex)
            {
                // An exception, including a failed cast, ends the loop, so children after the
                // throwing one are not attempted.
                return Result.FromException(ex);
            }
        }
    }
}
