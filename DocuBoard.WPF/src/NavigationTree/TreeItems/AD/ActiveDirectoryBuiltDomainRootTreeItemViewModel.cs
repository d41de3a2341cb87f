/*
 * Shows one customer's Active Directory built-in domains as child nodes of a navigation tree,
 * optionally narrowed to a single site, and supplies them as grid rows. Initialize must run before
 * LoadData, because LoadData reads the customer and site identifiers it stores. LoadData fetches
 * the customer's domains from the service, filters them by site, sorts them by name and appends
 * one child node per domain. Data and DetailsRequested both work from those children and match
 * grid rows back to nodes by object reference. The delete menu entry asks for confirmation, then
 * calls DeleteAllChildrenByParent, which clears the children once deletion succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using ResourceLinks = DocuBoard.WPF.Resources.ResourceLinks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryBuiltDomainRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Set only by Initialize and 0 until then, so calling LoadData first would query customer
        /// 0.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means the whole customer; a value narrows both loading and deletion to that site.
        /// </summary>
        private int? _customerSiteI3D;

        public ActiveDirectoryBuiltDomainRootTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementAdServerService service, IMessageManager messageManager) : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Domaene);
            // The delete entry is added only when the DeleteCustomer feature is on and the login
            // kind is not Portal; otherwise the node has no delete action.
            if (Features.DeleteCustomer && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Portal)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        /// <summary>
        /// Returns the localized text.
        /// </summary>
        public override string DisplayText => LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DisplayText_ActiveDirectoryBuiltInDomains;

        /// <summary>
        /// Each column passes the same DTO property name as both arguments, and a new array is
        /// built on every read.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.CustomerI3D), nameof(AssetManagementADBuiltInDomainDTO.CustomerI3D)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.CustomerSiteI3D), nameof(AssetManagementADBuiltInDomainDTO.CustomerSiteI3D)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.CustomerSiteName), nameof(AssetManagementADBuiltInDomainDTO.CustomerSiteName)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.Description), nameof(AssetManagementADBuiltInDomainDTO.Description)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.I3D), nameof(AssetManagementADBuiltInDomainDTO.I3D)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.Name), nameof(AssetManagementADBuiltInDomainDTO.Name)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.ScanLDAPServer), nameof(AssetManagementADBuiltInDomainDTO.ScanLDAPServer)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTerm), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTerm)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermAccounts), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermAccounts)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPIntegratedSecurity), nameof(AssetManagementADBuiltInDomainDTO.LDAPIntegratedSecurity)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermComputer), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermComputer)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermUser), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermUser)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermMailOnlyUser), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermMailOnlyUser)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermContactForUsers), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermContactForUsers)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroup), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroup)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermBuildInGroup), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermBuildInGroup)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroupOnlyUsers), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroupOnlyUsers)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroupOnlyComputer), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTermGroupOnlyComputer)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTimeOutSec), nameof(AssetManagementADBuiltInDomainDTO.LDAPSearchTimeOutSec)),
            new DisplayColumn(nameof(AssetManagementADBuiltInDomainDTO.ModifiedOn), nameof(AssetManagementADBuiltInDomainDTO.ModifiedOn)),
        };

        /// <summary>
        /// Rebuilt on every read from the current children, so removals made during deletion show
        /// up at once; the list holds the DTO instances themselves.
        /// </summary>
        public override IList<object> Data => Children.OfType<ActiveDirectoryBuiltDomainTreeItemViewModel>().Select(f => (object)f.Domain).ToList();

        public ActiveDirectoryBuiltDomainRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // The cast forces reference comparison, so data must be the very instance Data
            // returned; an equal copy finds nothing and the selection stays as it was.
            var treeItem = Children.OfType<ActiveDirectoryBuiltDomainTreeItemViewModel>().FirstOrDefault(f => (object)f.Domain == data);
            if (treeItem != null)
            {
                treeItem.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            // The service is asked for the whole customer even when a site is set; site narrowing
            // happens client-side below.
            var result = await _service.GetAllAssetManagementAdBuiltInDomainByCustomer(_customerI3D);
            // A null result or null Data adds nothing, and existing children are never cleared
            // here, so each call appends to any nodes already present. For example, with site 5
            // set, only entries whose CustomerSiteI3D is 5 are kept, and entries with no site are
            // dropped.
            result?.Data?
                .Where(x => _customerSiteI3D.HasValue ? x.CustomerSiteI3D == _customerSiteI3D : true)
                .OrderBy(f => f.Name).ToList().ForEach(x => Children.Add(IoC.Get<ActiveDirectoryBuiltDomainTreeItemViewModel>().Initialize(x, _customerI3D, _customerSiteI3D)));
        }

        /// <summary>
        /// Runs as a menu callback, so nothing awaits it; success is silent and only an error
        /// result is reported to the user.
        /// </summary>
        private async void DeleteAllChildren()
        {
            var result =
                DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen,
                    LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Exclamation);
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                // The loading window stays open until the using block ends, which includes the
                // time any error message is shown.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var delete = await DeleteAllChildrenByParent();
                    if (delete.IsError)
                    {
                        _messageManager.ShowError(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryBuiltInDomainsAufgetreten + Environment.NewLine + delete.Message, LocalizedStrings.Fehler);
                    }
                }
            }
        }

        /// <summary>
        /// Public, so it can also be called without the confirmation prompt; it returns the first
        /// failing result, or the last successful one.
        /// </summary>
        public async Task<Result> DeleteAllChildrenByParent()
        {
            // The customer-wide delete takes no site, so a node limited to one site deletes only
            // the domains it shows, one at a time; each leaves the tree once deleted, and the
            // first refusal stops the loop.
            var result = _customerSiteI3D.HasValue ? Result.AsSuccess() : await _service.DeleteAssetManagementAdBuiltInDomainFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // Iterates over a snapshot because Children.Remove changes the collection inside
                // the loop; with no children the result stays the initial success.
                foreach (var child in Children.OfType<ActiveDirectoryBuiltDomainTreeItemViewModel>().ToList())
                {
                    result = await _service.DeleteAssetManagementAdBuiltInDomainById(child.Domain.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }
            // For the customer-wide path this removes every child at once. For the site path all
            // domain nodes are already gone, so this clears only any remaining children of other
            // types. On error, the customer-wide path leaves the tree unchanged, and the site path
            // keeps the nodes not yet deleted.
            if (result.IsSuccess)
            {
                Children.Clear();
            }

            // The caller inspects IsError and Message; this method shows nothing itself.
            return result;
        }
    }
}
