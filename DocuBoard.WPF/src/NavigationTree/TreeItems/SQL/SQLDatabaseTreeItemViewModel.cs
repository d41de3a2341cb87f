/*
 * A navigation-tree node that stands for one SQL database. The node holds a single database
 * record, which Initialize sets after construction. The data grid gets that record as a one-row
 * Data list, shown under four column definitions. Each read of AdditionalData fetches the backup
 * settings and passes their green and orange day thresholds to the backup widget. DisplayText and
 * Data both read Database, so Initialize must run before the node is shown.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Backup;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SQL
{
    public class SQLDatabaseTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used only by AdditionalData.
        /// </summary>
        private readonly IBackupSettingsService _backupSettingsService;

        public SQLDatabaseTreeItemViewModel(IEventAggregator eventAggregator, IBackupSettingsService backupSettingsService)
            : base(eventAggregator)
        {
            _backupSettingsService = backupSettingsService;

            // Uses the same icon as the instance node.
            Image = new BitmapImage(ResourceLinks.SQL_Server);
        }

        /// <summary>
        /// Null until Initialize is called; only this class can set it.
        /// </summary>
        public AssetManagementSQLDatabaseDTO Database { get; private set; }

        #region TreeItemViewModel Implementations

        public override string DisplayText
            => Database.DatabaseName;

        public override DisplayColumn[] Columns
        {
            get
            {
                // A new styles object is made on every read of Columns.
                var styles = new SqlDatabaseStyles();

                // Each column binds through nameof, so renaming a property of the database record
                // keeps the binding in step. Only the first column has a fixed width.
                return
                [
                    new(LocalizedStrings.BackupSystemInventoryView_Datenbank, nameof(AssetManagementSQLDatabaseDTO.DatabaseName),
                        cellStyle: styles.CellStyle, width: 157),
                    new(LocalizedStrings.SQLDatabaseTreeItemViewModel_Columns_GrößeInMB, nameof(AssetManagementSQLDatabaseDTO.LastSize),
                        cellStyle: styles.CellStyle),
                    new(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(AssetManagementSQLDatabaseDTO.LastInventory),
                        cellStyle: styles.CellStyle),
                    new(LocalizedStrings.SQLDatabaseTreeItemViewModel_Columns_LetztesBackupDatumVomSQLServer, nameof(AssetManagementSQLDatabaseDTO.LastBackupFullReplica),
                        cellStyle: styles.CellStyle)
                ];
            }
        }

        public override Dictionary<string, object> AdditionalData
        {
            get
            {
                // The settings are read on every access and never cached, so a change in the
                // thresholds shows up on the next read.
                var backupSettings = _backupSettingsService.GetBackupSettings();

                return new Dictionary<string, object>
                {
                    {DataWidget.BackupWidget.AdditionalData_GreenForNDays, backupSettings.GreenForNDays},
                    {DataWidget.BackupWidget.AdditionalData_OrangeForNDays, backupSettings.OrangeForNDays}
                };
            }
        }

        /// <summary>
        /// A new one-element array is built on each read, so the grid shows just this database as a
        /// single row.
        /// </summary>
        public override IList<object> Data
            => new object[] { Database };

        #endregion

        public void Initialize(AssetManagementSQLDatabaseDTO database)
        {
            Database = database;
        }
    }
}
