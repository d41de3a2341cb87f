/*
 * A navigation-tree node that stands for one SQL instance, with one child node per database on
 * that instance. Initialize supplies the instance record. LoadData asks the service for that
 * instance's databases by its I3D and adds a database node for each one. Data flattens the
 * children's records into grid rows, and DetailsRequested maps a clicked row back to its child
 * node and selects it. An optional context-menu action asks for confirmation, deletes the instance
 * through the service, and on success removes this node from its parent.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL;
using DevExpress.Xpf.Core;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    public class SQLInstanceTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementSqlServerService _assetManagementSqlServerService;
        private readonly IBackupSettingsService _backupSettingsService;

        public SQLInstanceTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementSqlServerService assetManagementSqlServerService, 
            IBackupSettingsService backupSettingsService)
            : base(eventAggregator)
        {
            _assetManagementSqlServerService = assetManagementSqlServerService;
            _backupSettingsService = backupSettingsService;

            Image = new BitmapImage(ResourceLinks.SQL_Server);

            // Checked once in the constructor: the delete entry is added only when the
            // DeleteCustomer feature is on and the login kind is not Client. Later changes to
            // either value do not add or remove it.
            if(Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Client)
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.SQLInstanceTreeItemViewModel_SQLInstanceTreeItemViewModel_InstanzLöschen, ResourceLinks.Images.Delete));
        }

        public AssetManagementSQLInstanceDTO Instance { get; private set; }

        #region TreeItemViewModel Implementations

        public override string DisplayText
            => Instance.InstanceName;

        public override DisplayColumn[] Columns
        {
            get
            {
                var styles = new SqlDatabaseStyles();

                // The columns bind to database-record properties, not instance ones, because the
                // rows in Data are the child databases. Only the first header differs from the
                // database node's columns.
                return
                [
                    new(LocalizedStrings.SQLInstanceTreeItemViewModel_Columns_Properties, nameof(AssetManagementSQLDatabaseDTO.DatabaseName), cellStyle: styles.CellStyle, width: 157),
                    new(LocalizedStrings.SQLDatabaseTreeItemViewModel_Columns_GrößeInMB, nameof(AssetManagementSQLDatabaseDTO.LastSize), cellStyle: styles.CellStyle),
                    new(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(AssetManagementSQLDatabaseDTO.LastInventory), cellStyle: styles.CellStyle),
                    new(LocalizedStrings.SQLDatabaseTreeItemViewModel_Columns_LetztesBackupDatumVomSQLServer, nameof(AssetManagementSQLDatabaseDTO.LastBackupFullReplica),cellStyle: styles.CellStyle)
                ];
            }
        }

        public override Dictionary<string, object> AdditionalData
        {
            get
            {
                // The settings are read again on every access, just as in the database node.
                var backupSettings = _backupSettingsService.GetBackupSettings();

                return new Dictionary<string, object>
                {
                    {DataWidget.BackupWidget.AdditionalData_GreenForNDays, backupSettings.GreenForNDays},
                    {DataWidget.BackupWidget.AdditionalData_OrangeForNDays, backupSettings.OrangeForNDays}
                };
            }
        }

        /// <summary>
        /// The list is rebuilt on each read and follows the order of Children. It stays empty until
        /// LoadData has added children, and any child that is not a database node is skipped.
        /// </summary>
        public override IList<object> Data
            => Children.OfType<SQLDatabaseTreeItemViewModel>().Select(f => (object)f.Database).ToList();

        #endregion

        public void Initialize(AssetManagementSQLInstanceDTO instance)
        {
            Instance = instance;
        }

        public override async Task LoadData()
        {
            // If the response carries no data, the method returns and leaves Children untouched.
            // An empty list adds no children.
            var data = (await _assetManagementSqlServerService.GetAllAssetManagementSqlDatabaseBySqlInstance(Instance.I3D)).Data;
            if (data == null)
                return;

            foreach (var db in data)
            {
                // Each child is resolved from the IoC container so that its constructor
                // dependencies are injected. It is then given its record before it is added.
                var databaseItemViewModel = IoC.Get<SQLDatabaseTreeItemViewModel>();
                databaseItemViewModel.Initialize(db);
                Children.Add(databaseItemViewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Because data is typed as object, == compares references. A row matches only when it
            // is the same record instance that Data handed out, not an equal copy. When nothing
            // matches, nothing is selected.
            var databaseItem = Children.OfType<SQLDatabaseTreeItemViewModel>().FirstOrDefault(f => f.Database == data);
            if (databaseItem == null)
                return;

            databaseItem.IsSelected = true;
        }

        /// <summary>
        /// It is async void so that it fits the menu item's action signature.
        /// </summary>
        private async void DeleteChildren()
        {
            // Any answer other than Yes ends the method without calling the service.
            var result = DXMessageBox.Show(LocalizedStrings.SQLInstanceTreeItemViewModel_DeleteChildren_WollenSieDieseInstanzWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

            if (result != MessageBoxResult.Yes)
                return;

            // Disposing the loading window at the end of the using block closes it once the
            // awaited delete has finished.
            using (LoadingWindow.Show(LocalizedStrings.SQLInstanceTreeItemViewModel_DeleteChildren_LöscheInstanz))
            {
                var deleteResult = await _assetManagementSqlServerService.DeleteAssetManagementSqlInstaceById(Instance.I3D);
                // If the delete fails, the node stays in the tree. If there is no parent, nothing
                // is removed.
                if (deleteResult.IsSuccess)
                    Parent?.Children.Remove(this);
            }
        }
    }
}
