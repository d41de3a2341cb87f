/*
 * Shows a customer's Active Directory groups as one navigation-tree node, with a child node per
 * group and a grid view over them. Initialize must run first to set the customer and optional
 * site, because LoadData and both delete paths read those fields. LoadData fetches the customer's
 * AD users, computers and groups, then builds one child per group within the site filter and hands
 * each child the user and computer lists. Data and DetailsRequested link grid rows back to those
 * children. An optional context-menu entry removes the groups through DeleteAllChildrenByParent
 * after the user confirms.
 */
using Caliburn.Micro;

using beltetra;

using Bradefen.Data.WebServices.Monitoring;

using DevExpress.Xpf.Core;

using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

using Zenvirix.MVVM.Util.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryGroupsRootTreeItemViewModel : TreeItemViewModel
    {
        #region Properties

        private readonly IMessageManager _messageManager;

        private readonly IAssetManagementAdServerService _service;

        /// <summary>
        /// Customer whose groups are loaded and deleted; it stays 0 until Initialize sets it.
        /// </summary>
        private int _customerI3D;

        /// <summary>
        /// Optional site filter: null takes groups from every site of the customer, while a value
        /// keeps only groups whose CustomerSiteI3D matches it.
        /// </summary>
        private int? _customerSiteI3D;

        public override string DisplayText => LocalizedStrings.Gruppen;

        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(beltetra.iid.al(), beltetra.iid.cAp()),
            new DisplayColumn(beltetra.iid.caL(), beltetra.iid.caD()),
            new DisplayColumn(LocalizedStrings.FolderToUserView_Gruppe, beltetra.iid.ww()),
            new DisplayColumn(beltetra.iid.cal(), beltetra.iid.cAP(), minWidth: 300),
            new DisplayColumn(beltetra.iid.caM(), beltetra.iid.Cra(), minWidth: 300),
            new DisplayColumn(beltetra.iid.cam(), beltetra.iid.caN())
        };

        public override IList<object> Data
        {
            // The grid rows are the Group objects of the child nodes, in the children's order, so
            // the grid mirrors what LoadData added.
            get { return Children.OfType<ActiveDirectoryGroupTreeItemViewModel>().Select(f => f.Group as object).ToList(); }
        }

        #endregion

        #region Methods

        public ActiveDirectoryGroupsRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service, IMessageManager messageManager)
            : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            Image = new BitmapImage(Resources.ResourceLinks.UserGroup);

            // The delete-all entry appears only when the delete feature is enabled and the session
            // is not an MDM login.
            if (Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.MdmLogin)
            {
                ContextMenu.Add(new Abstractions.ContextMenu.MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        public ActiveDirectoryGroupsRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }

        public override void DetailsRequested(object data)
        {
            // Matches by reference, so data must be the same Group instance that Data returned;
            // with no match nothing is selected.
            var item = Children.OfType<ActiveDirectoryGroupTreeItemViewModel>().FirstOrDefault(f => f.Group == data);

            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            // Users and computers are fetched one after the other, each for the whole customer
            // regardless of site.
            var users = await _service.GetAllAssetManagementAdUserByCustomer(_customerI3D);
            var devices = await _service.GetAllAssetManagementAdComputerByCustomer(_customerI3D);

            // A failed user or computer load shows an error but does not stop the method; groups
            // are still loaded, and each child gets whatever Data the failed result carries.
            if (users.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimLadenDerBenutzerAusDenGruppenAufgetreten01, Environment.NewLine, users.Message), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            if (devices.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AD_Geraete_konnten_nicht_geladen_werden, Environment.NewLine, devices.Message), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            var groups = await _service.GetAllAssetManagementAdGroupByCustomer(_customerI3D);

            // A null result or null Data adds no children. Example: with site 5, groups from sites
            // 5, 7 and 5 yield two children, sorted by GroupName.
            groups?.Data?.Where(x => (_customerSiteI3D == null || x.CustomerSiteI3D == _customerSiteI3D)).OrderBy(f => f.GroupName).ToList().ForEach(x => Children.Add(IoC.Get<ActiveDirectoryGroupTreeItemViewModel>().Initialize(x, users.Data, devices.Data, _customerI3D, _customerSiteI3D)));
        }

        private async void DeleteAllChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window closes when the using block ends, whether the delete
                // succeeded or failed.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var deleteResult = await DeleteAllChildrenByParent();
                    // A failed Result is shown in a message box, and the tree keeps whatever
                    // children the delete left in place.
                    if (deleteResult.IsError)
                    {
                        _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryGruppenAufgetreten01, Environment.NewLine, deleteResult.Message), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        public async Task<Result> DeleteAllChildrenByParent()
        {
            // The customer-wide delete takes no site, so a node limited to one site deletes only
            // the groups it shows, one at a time; each leaves the tree once deleted, and the first
            // refusal stops the loop.
            var result = _customerSiteI3D.HasValue ? Result.AsSuccess() : await _service.DeleteAssetManagementAdGroupFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // ToList takes a snapshot because the loop removes children from the collection it
                // would otherwise be enumerating.
                foreach (var child in Children.OfType<ActiveDirectoryGroupTreeItemViewModel>().ToList())
                {
                    result = await _service.DeleteAssetManagementAdGroupById(child.Group.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }
            // On success any remaining children are cleared, which is how the tree empties in
            // customer-wide mode. On failure the customer-wide path leaves the tree unchanged, and
            // the site path leaves the undeleted groups in it.
            if (result.IsSuccess)
            {
                Children.Clear();
            }

            return result;
        }

        #endregion
    }
}
