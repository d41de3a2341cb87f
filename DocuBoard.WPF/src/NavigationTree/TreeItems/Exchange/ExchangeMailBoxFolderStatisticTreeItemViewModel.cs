/*
 * Serves as the folder-statistics child of a mailbox node. LoadData finds the nearest
 * ExchangeMailBoxTreeItemViewModel above it, fetches the folder statistics for that mailbox's I3D
 * and keeps them in Folders. Data exposes Folders as rows with folder-path and
 * folder-and-subfolder-size columns. The node must sit under a mailbox node before loading, or it
 * keeps no data.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Exchange
{
    public class ExchangeMailBoxFolderStatisticTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;

        public ExchangeMailBoxFolderStatisticTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService serverService) : base(eventAggregator)
        {
            _serverService = serverService;
            Image = new BitmapImage(ResourceLinks.Documents);
        }


        public override async Task LoadData()
        {
            // Without a mailbox ancestor there is no I3D to query, so loading stops and Folders
            // stays null.
            var parent = GetParent<ExchangeMailBoxTreeItemViewModel>();
            if (parent == null)
                return;

            var folderStatistics = await _serverService.GetAllAssetManagementExMailboxFolderStatisticByExMailbox(parent.Mailbox.I3D);
            if (folderStatistics.Data == null)
                return;

            Folders = folderStatistics.Data;
        }

        public override string DisplayText => LocalizedStrings.MonFileSizeCheckEditView_Ordner;
        /// <summary>
        /// Each read builds a new list from Folders passed through EmptyIfNull, so callers can
        /// change the list without touching Folders.
        /// </summary>
        public override IList<object> Data => new List<object>(Folders.EmptyIfNull());
        public override DisplayColumn[] Columns => new DisplayColumn[]
            {
                new DisplayColumn(LocalizedStrings.ExchangeMailBoxFolderStatisticTreeItemViewModel_Ordnerpfad,nameof(AssetManagementExMailboxFolderStatisticDTO.FolderPath)),
                new DisplayColumn(LocalizedStrings.ExchangeMailBoxFolderStatisticTreeItemViewModel_OrdnerUndUnterordnergröße,nameof(AssetManagementExMailboxFolderStatisticDTO.FolderAndSubfolderSize)),
            };


        public IList<AssetManagementExMailboxFolderStatisticDTO> Folders { get; private set; }
    }
}
