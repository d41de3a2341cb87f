/*
 * Serves as the permissions child of a mailbox node. It loads the mailbox's permission entries
 * from the server service by the parent mailbox's I3D and shows each entry as a row of user name
 * and access rights. It relies on GetParent finding an ExchangeMailBoxTreeItemViewModel, whose
 * Mailbox was set by Initialize in the database node's LoadData.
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
    public class ExchangeMailBoxPermissionTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;

        public ExchangeMailBoxPermissionTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService serverService) : base(eventAggregator)
        {
            _serverService = serverService;
            Image = new BitmapImage(ResourceLinks.MailboxPermission);
        }

        public override async Task LoadData()
        {
            var parent = GetParent<ExchangeMailBoxTreeItemViewModel>();
            if (parent == null)
                return;

            var permissions = await _serverService.GetAllAssetManagementExMailboxPermissionByExMailbox(parent.Mailbox.I3D);
            // A null Data leaves Permissions unchanged, so an earlier successful load is kept, and
            // a first failed load leaves Permissions null.
            if (permissions.Data == null)
                return;

            Permissions = permissions.Data;
        }

        public override string DisplayText => LocalizedStrings.ExchangeMailBoxPermissionTreeItemViewModel_Berechtigungen;
        public override DisplayColumn[] Columns => new DisplayColumn[]
            {
                new DisplayColumn(LocalizedStrings.ChangeUserPasswordViewModel_GetTags_Benutzer,nameof(AssetManagementExMailboxPermissionDTO.Name)),
                new DisplayColumn(LocalizedStrings.AuthorisationAnalysisView_Rechte, nameof(AssetManagementExMailboxPermissionDTO.AccessRights)),
            };
        /// <summary>
        /// Data copies into a new list on every read, and the copy is taken from Permissions after
        /// EmptyIfNull.
        /// </summary>
        public override IList<object> Data => new List<object>(Permissions.EmptyIfNull());
        public IList<AssetManagementExMailboxPermissionDTO> Permissions { get; private set; }
    }
}
