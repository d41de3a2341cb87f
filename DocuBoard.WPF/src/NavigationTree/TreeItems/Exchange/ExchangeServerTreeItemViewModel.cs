using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
    /// <summary>
    /// Tree node for one Exchange server; its children are the server's mailbox databases.
    /// </summary>
    public class ExchangeServerTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetService;

        public ExchangeServerTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetService) : base(eventAggregator)
        {
            _assetService = assetService;
            Image = new BitmapImage(ResourceLinks.Exchange_Server);

            if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Partner)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteServer, LocalizedStrings.ExchangeServerTreeItemViewModel_ServerLöschen, ResourceLinks.Images.Delete));
            }
        }

        public AssetManagementExServerDTO Server { get; private set; }

        public override string DisplayText => Server?.Name;

        public override IList<object> Data => Children.OfType<ExchangeDatabaseTreeItemViewModel>().Select(f => (object)f.Database).ToList();

        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.BackupSystemInventoryView_Datenbank, nameof(AssetManagementExMailboxDatabaseDTO.Name))
        };

        public void Initialize(AssetManagementExServerDTO server)
        {
            Server = server;
        }

        public override void DetailsRequested(object data)
        {
            var database = Children.OfType<ExchangeDatabaseTreeItemViewModel>().FirstOrDefault(f => f.Database == data);
            if (database != null)
            {
                database.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            var databases = await _assetService.GetAllAssetManagementExMailboxDatabaseByExServer(Server.I3D);
            if (databases.Data == null)
            {
                return;
            }

            foreach (var database in databases.Data.OrderBy(f => f.Name))
            {
                var child = IoC.Get<ExchangeDatabaseTreeItemViewModel>();
                child.Initialize(database);
                Children.Add(child);
            }
        }

        private async void DeleteServer()
        {
            if (DXMessageBox.Show(LocalizedStrings.WollenSieDiesesServerWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                    MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
            {
                return;
            }

            using (LoadingWindow.Show(LocalizedStrings.ExchangeServerTreeItemViewModel_DeleteDevice_LöscheServer))
            {
                if ((await DeleteChildrenByParent()).IsSuccess)
                {
                    Parent?.Children.Remove(this);
                }
            }
        }

        public Task<Result> DeleteChildrenByParent()
        {
            return _assetService.DeleteAssetManagementExServerById(Server.I3D);
        }
    }
}
