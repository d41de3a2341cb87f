/*
 * Shows one Hyper-V host as a navigation tree node. Initialize stores the host record, LoadData
 * fills the node's children, and ContentViewModel builds the detail view from the machine and
 * switch children present at that moment. LoadData adds comment, category and document nodes, then
 * loads the host's settings and uses the first settings record's I3D to fetch virtual machines and
 * switches. The context menu offers deletion (left out for Monitoring logins) and site selection;
 * after a confirmed dialog, site selection clears and reloads the customer sites node further up
 * the tree. Initialize must run before DisplayText, LoadData or either menu action, since each
 * reads Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using DevExpress.Xpf.Core;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.HyperVHost;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Media.Imaging;
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV
{
    public class HyperVHostTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementHvServerService _service;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Created on the first read of ContentViewModel and reused on every later read.
        /// </summary>
        private HyperVHostViewModel _contentViewModel;
        private readonly IWindowManager _windowManager;

        public HyperVHostTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementHvServerService service, IMessageManager messageManager, IWindowManager windowManager) : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            _windowManager = windowManager;
            // The delete entry is added only when the login kind is not Monitoring; the site
            // selection entry is added for every login.
            if (DocuBoard.Common.Extensions.TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Monitoring)
                ContextMenu.Add(new MenuItemViewModel(DeleteHvHost, LocalizedStrings.HyperVHostTreeItemViewModel_HyperVHostTreeItemViewModel_HyperVHostLöschen, ResourceLinks.Images.Delete));
            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
            Image = new BitmapImage(ResourceLinks.HyperV);
        }

        /// <summary>
        /// Runs from the context menu, so it is async void. It returns at once unless the user
        /// answers Yes. The node is removed from its parent only when the service reports success;
        /// a failed delete leaves the tree as it was and shows no message here. The loading window
        /// is disposed when the using block ends, after the await.
        /// </summary>
        private async void DeleteHvHost()
        {
            if (DXMessageBox.Show(LocalizedStrings.HyperVHostTreeItemViewModel_DeleteHvHost_WollenSieDiesenHyperVHostWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes) return;
            using (LoadingWindow.Show(LocalizedStrings.HyperVHostTreeItemViewModel_DeleteHvHost_LöscheHyperVHost))
            {
                var result = await _service.DeleteAssetManagementHvSystemServiceByIdAsync(Server.I3D);
                if (result.IsSuccess)
                    Parent?.Children.Remove(this);
            }
        }

        /// <summary>
        /// Sends the same delete request as DeleteHvHost, but without confirmation, loading window
        /// or tree change. The service result is returned to the caller.
        /// </summary>
        public async Task<Result> DeleteChildrenByParent()
        {
            Result result = await _service.DeleteAssetManagementHvSystemServiceByIdAsync(Server.I3D);
            return result;
        }

        /// <summary>
        /// Throws if read before Initialize, because Server is still null then.
        /// </summary>
        public override string DisplayText => Server.DeviceName;

        public AssetManagementHVSystemServiceDTO Server { get; private set; }
        public void Initialize(AssetManagementHVSystemServiceDTO server)
        {
            Server = server;
        }

        public override object ContentViewModel
        {
            get
            {
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<HyperVHostViewModel>();
                    // Machines and switches are picked from Children by type on this first read
                    // only. Children added after that are not passed to the cached view model.
                    _contentViewModel.Initialize(Server, Children.Where(x => x is HyperVComputerTreeItemViewModel).Cast<HyperVComputerTreeItemViewModel>().ToList(), Children.Where(x => x is HyperVSwitchTreeItemViewModel).Cast<HyperVSwitchTreeItemViewModel>().ToList());
                }
                return _contentViewModel;
            }
        }

        public override void DetailsRequested(object data)
        {
            // Data is compared by reference against each machine child's Computer. Data that
            // matches no machine, such as a switch record, changes no selection.
            var compView = Children.OfType<HyperVComputerTreeItemViewModel>().FirstOrDefault(f => f.Computer == data);
            if (compView == null) return;
            compView.IsSelected = true;
        }

        /// <summary>
        /// The comment, category and document nodes are added before any service call and on every
        /// run, so calling LoadData twice adds a second set.
        /// </summary>
        public override async Task LoadData()
        {
            var customComment = IoC.Get<CustomCommentRootTreeItemViewModel>();
            customComment.Initialize(Server.CustomerI3D, Server.I3D, BradefenObjectKindNumeric.AssetManagementHVServerDdo);
            Children.Add(customComment);
            var categoryItem = IoC.Get<DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory.CustomCategoryColumnTreeItemViewModel>();
            categoryItem.Initialize(Server.I3D, Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryObjectKind.AssetManagementHVServerDdo, Server.CustomerI3D);
            Children.Add(categoryItem);
            Children.Add(IoC.Get<DocuBoard.WPF.Views.NavigationTree.DeviceDocuments.DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.AssetManagementTemplateHyperVServerLicenseDdo, Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.AssetManagementTemplateHyperVServerLicenseDdo));
            Result<List<AssetManagementHVSystemServiceSettingDTO>> hvServerSetting = await _service.GetAllAssetManagementHvSystemServiceSettingByHvSystemService(Server.I3D);
            // Only the first settings record is used for machines and switches; with no settings
            // the host gets no machine or switch children.
            if (hvServerSetting?.Data?.FirstOrDefault() != null)
            {
                // Every settings record is stored on the host DTO, although only the first
                // record's I3D is queried below.
                Server.AssetManagementHVSystemServiceSettingDtos = hvServerSetting.Data;
                Result<List<AssetManagementHVComputerSystemDTO>> computerResult = await _service.GetAllAssetManagementHvComputerSystemByHvSystemServiceSetting(hvServerSetting.Data.FirstOrDefault().I3D);
                // A null result ends loading without a message; an error result shows its message.
                // Both skip the switches.
                if (computerResult == null)
                    return;
                if (computerResult.IsError)
                {
                    _messageManager.ShowError(computerResult.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A machine whose ElementName equals the host's DeviceName is skipped. For
                // example, host "HV01" with entries "HV01" and "VM-A" gets only a "VM-A" child.
                // Each child is added to Children before Initialize runs on it.
                foreach (var item in computerResult.Data)
                {
                    if (item.ElementName != Server.DeviceName)
                    {
                        var child = IoC.Get<HyperVComputerTreeItemViewModel>();
                        Children.Add(child);
                        child.Initialize(item);
                    }
                }
                // An error here shows the localized format filled with a line break and the
                // service message. Machine children already added stay in the tree.
                Result<List<AssetManagementHVVirtualSwitchDTO>> switchResult = await _service.GetAllAssetManagementHvVirtualSwitchByHvSystemServiceSetting(hvServerSetting.Data.FirstOrDefault().I3D);
                if (switchResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.HyperVHostTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerVirtuellenSwitchesAufgetreten01, Environment.NewLine, switchResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The same name filter as for machines applies, so a switch named like the host
                // gets no node.
                foreach (var vswitch in switchResult.Data)
                    if (vswitch.ElementName != Server.DeviceName)
                    {
                        var child = IoC.Get<HyperVSwitchTreeItemViewModel>();
                        Children.Add(child);
                        child.Initialize(vswitch);
                    }
            }
        }

        /// <summary>
        /// Lets the menu item, which takes a plain callback, start the asynchronous SelectSite.
        /// </summary>
        private async void SelectSiteSync()
        {
            await SelectSite();
        }

        private async Task SelectSite()
        {
            DeviceCustomerSiteSelectionViewModel viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
            await viewModel.Initialize(Server.CustomerI3D, Server.ObjectToList());
            // The dialog opens at 550 by 340 for the host's customer. Any result other than true,
            // including a cancelled dialog, ends here without changing the tree.
            if (await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340) != true) return;
            // The walk expects host, then HyperV device type, then domain, then either a customer
            // site below a customer sites node, or a customer. A tree of any other shape is left
            // unchanged.
            var parent = Parent;
            if (parent is DeviceTypeHyperVTreeItemViewModel)
            {
                var domainItem = parent.Parent;
                if (domainItem is DomainTreeItemViewModel)
                {
                    var siteItem = domainItem.Parent;
                    if (siteItem is CustomerSiteTreeItemViewModel)
                    {
                        var siteItems = siteItem.Parent;
                        if (siteItems is CustomerSitesTreeItemViewModel siteItemsI)
                        {
                            siteItemsI.Children.Clear();
                            siteItemsI.Children.Refresh();
                            // Forget starts the reload without awaiting it, so SelectSite returns
                            // before the sites node has finished loading.
                            siteItemsI.LoadData().Forget();
                            return;
                        }
                    }
                    else if (siteItem is CustomerTreeItemViewModel custItem)
                    {
                        // Under a customer, the sites node is searched among the customer's
                        // children. If there is none, nothing is reloaded.
                        TreeItemViewModel siteItems = custItem.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);
                        if (siteItems == null)
                            return;
                        siteItems.Children.Clear();
                        siteItems.Children.Refresh();
                        siteItems.LoadData().Forget();
                    }
                }
            }
        }
    }
}
