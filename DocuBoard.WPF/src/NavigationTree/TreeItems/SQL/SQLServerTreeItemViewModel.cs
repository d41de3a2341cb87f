/*
 * Shows one SQL server record as a node in the navigation tree, with a context menu and child
 * nodes. Initialize must store the server record before LoadData, DisplayText, Columns or any menu
 * action runs, because they all read Server. LoadData builds the children: a comment root, a
 * custom category node, a device document root, and then one node per SQL instance fetched from
 * the service. The menu actions either start external processes, delete the server through the
 * service, or reassign its site and then reload the matching sites node higher up the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    public class SQLServerTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementSqlServerService _assetManagementSqlServerService;
        private readonly IWindowManager _windowManager;

        public SQLServerTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementSqlServerService assetManagementSqlServerService,
            IWindowManager windowManager)
            : base(eventAggregator)
        {
            _windowManager = windowManager;
            _assetManagementSqlServerService = assetManagementSqlServerService;

            // The first menu entry is always added. The delete entry is added only when the login
            // kind is not Partner. The site selection entry is added last.
            ContextMenu.Add(new MenuItemViewModel(ConnectRdp,
                LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden,
                ResourceLinks.Images.ApplicationServer));

            if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Partner)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteServer,
                    LocalizedStrings.AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen,
                    ResourceLinks.Images.Delete));
            }

            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync,
                LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen,
                new BitmapImage(ResourceLinks.Site16)));

            Image = new BitmapImage(ResourceLinks.SQL_Server);
        }

        public AssetManagementSQLServerDTO Server { get; private set; }

        public override string DisplayText => Server?.DeviceName;

        /// <summary>
        /// A new array is built on every read. The I3D and DisplayName columns use the property
        /// name itself as their header.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(nameof(Server.I3D), nameof(Server.I3D)),
                    new DisplayColumn(nameof(Server.DisplayName), nameof(Server.DisplayName)),
                    new DisplayColumn(LocalizedStrings.Name, nameof(Server.DeviceName), visibleWidth: 200),
                    new DisplayColumn(LocalizedStrings.Informationen, nameof(Server.ServerInfo), visibleWidth: 314),
                    new DisplayColumn(LocalizedStrings.LetzteInventarisierung, nameof(Server.LastSync))
                };
            }
        }

        /// <summary>
        /// The grid gets a single row holding the current Server, which is null until Initialize
        /// has run.
        /// </summary>
        public override IList<object> Data => new object[] { Server };

        public void Initialize(AssetManagementSQLServerDTO server)
        {
            Server = server;
        }

        /// <summary>
        /// Gives the context menu a void entry point for the awaited site selection flow.
        /// </summary>
        private async void SelectSiteSync()
        {
            await SelectSite();
        }

        private async Task SelectSite()
        {
            var viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
            // A missing customer id is passed as 0, and the dialog gets a one-item list holding
            // this server.
            await viewModel.Initialize(Server.CustomerI3D ?? 0, Server.ObjectToList());

            var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);

            // A cancelled dialog returns false or null, so both end the method without refreshing
            // anything.
            if (result != true)
            {
                return;
            }

            // A reload happens only for the layout sites or customer, then domain, then device
            // type, then this node. Under any other parent chain the site change is saved, but no
            // node reloads.
            if (Parent is DeviceTypSQLTreeItemViewModel deviceTyp)
            {
                if (deviceTyp.Parent is DomainTreeItemViewModel domain)
                {
                    switch (domain.Parent)
                    {
                        case CustomerSiteTreeItemViewModel site:
                            if (site.Parent is CustomerSitesTreeItemViewModel parentSiteVm)
                            {
                                // Clearing and refreshing before LoadData stops the reload from
                                // appending duplicates next to the old children. The reload is not
                                // awaited.
                                parentSiteVm.Children.Clear();
                                parentSiteVm.Children.Refresh();
                                parentSiteVm.LoadData().Forget();
                            }

                            break;

                        case CustomerTreeItemViewModel customer:
                            // When the customer has no sites node, nothing is reloaded.
                            var otherSitesVm = customer.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);

                            if (otherSitesVm == null)
                            {
                                break;
                            }

                            otherSitesVm.Children.Clear();
                            otherSitesVm.Children.Refresh();
                            otherSitesVm.LoadData().Forget();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Calling this twice adds a second set of children, because Children is never cleared
        /// here. Example: a server with two instances ends up with five children: the three fixed
        /// nodes plus two instance nodes.
        /// </summary>
        public override async Task LoadData()
        {
            var customCommentVm = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // The comment node gets the nullable customer id as it is, while the category node
            // below gets 0 when it is missing.
            customCommentVm.Initialize(Server.CustomerI3D, Server.I3D, BradefenObjectKindNumeric.AssetManagementSQLServer);
            Children.Add(customCommentVm);

            var customCategoryVm = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            customCategoryVm.Initialize(Server.I3D, AssetManagementCustomCategoryObjectKind.SQLServer, Server.CustomerI3D ?? 0, beltetra.iid.Ba());
            Children.Add(customCategoryVm);

            var deviceDocumentRootVm = IoC.Get<DeviceDocumentRootTreeItemViewModel>();
            deviceDocumentRootVm.Initialize(BradefenObjectKindNumeric.AssetManagementSQLServer, DirectoryReferenceKind.AssetManagementSQLServer);
            Children.Add(deviceDocumentRootVm);

            var allAssetManagementSqlInstanceBySqlServer
                = await _assetManagementSqlServerService.GetAllAssetManagementSqlInstanceBySqlServer(Server.I3D);

            // A null Data leaves only the three fixed children. An empty list gives the same
            // result through the loop.
            var instances = allAssetManagementSqlInstanceBySqlServer.Data;
            if (instances == null)
            {
                return;
            }

            foreach (var instance in instances)
            {
                var instanceVm = IoC.Get<SQLInstanceTreeItemViewModel>();

                instanceVm.Initialize(instance);

                Children.Add(instanceVm);
            }
        }

        private void ConnectRdp()
        {
            try
            {
                // One Process object starts two commands one after the other, and its StartInfo is
                // overwritten between the two Start calls. Environment variables in both file
                // names are expanded first.
                System.Diagnostics.Process cmd = new System.Diagnostics.Process();
                cmd.StartInfo.FileName = Environment.ExpandEnvironmentVariables(beltetra.iid.CML());
                cmd.StartInfo.Arguments = beltetra.iid.CMl();
                cmd.Start();

                cmd.StartInfo.FileName = Environment.ExpandEnvironmentVariables(beltetra.iid.CMM());
                // The display text is wrapped in double quotes after any quotes inside it are
                // removed. A null name becomes an empty quoted string.
                cmd.StartInfo.Arguments = beltetra.iid.CMm() + "\"" + (DisplayText ?? string.Empty).Replace("\"", string.Empty) + "\"";
                cmd.Start();
            }
            catch (Exception)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(beltetra.iid.CXz());
            }
        }

        private async void DeleteServer()
        {
            var result = DXMessageBox.Show(LocalizedStrings.WollenSieDiesesServerWirklichUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The loading window is disposed when the using block ends, so it stays open until the
            // awaited delete call returns.
            using (LoadingWindow.Show(LocalizedStrings.ExchangeServerTreeItemViewModel_DeleteDevice_LöscheServer))
            {
                var response = await _assetManagementSqlServerService.DeleteAssetManagementSqlServerById(Server.I3D);
                if (response.IsSuccess)
                {
                    // The node leaves its parent only when the service reports success. On failure
                    // the node stays and no message is shown.
                    Parent?.Children.Remove(this);
                }
            }
        }

        /// <summary>
        /// Deletes without asking the user and without touching the tree. The caller gets the
        /// service result back and must remove the node itself.
        /// </summary>
        public async Task<Result> DeleteServerByParent()
        {
            var success = await _assetManagementSqlServerService.DeleteAssetManagementSqlServerById(Server.I3D);

            return success;
        }
    }
}
