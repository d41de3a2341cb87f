/*
 * Shows one built-in Active Directory domain as a node in the navigation tree, with the domain DTO
 * as the single grid row and a delete action in its context menu. A caller resolves the node and
 * then calls Initialize to set the domain and customer keys. Initialize must run before
 * DisplayText, Data or LoadData are used, since all of them read Domain. LoadData attaches a
 * comment node and a custom category node as children. DeleteDomain asks the service to delete the
 * domain and removes this node from its parent only when the service reports success.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Resources;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryBuiltDomainTreeItemViewModel : TreeItemViewModel
    {
        #region fields

        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Customer key passed to the comment child in LoadData; the category child uses
        /// Domain.CustomerI3D instead, with 0 when that value is null.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        #endregion

        #region ctor

        public ActiveDirectoryBuiltDomainTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementAdServerService service) : base(eventAggregator)
        {
            _service = service;

            Image = new BitmapImage(ResourceLinks.Domaene);

            // The login kind is checked once, at construction, so in a Portlet session the node
            // never gets a delete entry.
            if (TicketManager.LoginKind != WebLoginType.Portlet)
            {
                ContextMenu.Add(new(DeleteDomain,
                    LocalizedStrings.ActiveDirectoryBuiltDomainTreeItemViewModel_ActiveDirectoryBuiltDomainTreeItemViewModel_DomainLöschen,
                    ResourceLinks.Images.Delete));
            }
        }

        #endregion

        #region properties


        /// <summary>
        /// Every column passes the same key as both arguments, and a new array is built on each
        /// read.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new(DisplayColloumns.Description,              DisplayColloumns.Description),
            new(DisplayColloumns.Caption,           DisplayColloumns.Caption),
            new(DisplayColloumns.MembersCount,           DisplayColloumns.MembersCount),
            new(DisplayColloumns.LdapDomain,      DisplayColloumns.LdapDomain),
            new(DisplayColloumns.LdapPortStr,        DisplayColloumns.LdapPortStr),
            new(DisplayColloumns.Username,        DisplayColloumns.Username),
            new(DisplayColloumns.Tags,        DisplayColloumns.Tags),
            new(DisplayColloumns.HelpdeskProfile,        DisplayColloumns.HelpdeskProfile),
            new(DisplayColloumns.IsLdapSecure,        DisplayColloumns.IsLdapSecure),

            new(DisplayColloumns.Street,        DisplayColloumns.Street),
            new(DisplayColloumns.Postcode,        DisplayColloumns.Postcode),
            new(DisplayColloumns.City,        DisplayColloumns.City),
            new(DisplayColloumns.Country,       DisplayColloumns.Country),
            new(DisplayColloumns.TopologyLocation,         DisplayColloumns.TopologyLocation),

            new(DisplayColloumns.ADSite,               DisplayColloumns.ADSite),
            new(DisplayColloumns.Notes,                    DisplayColloumns.Notes),
            new(DisplayColloumns.ADGC,                    DisplayColloumns.ADGC),
            new(DisplayColloumns.FunctionalLevel,         DisplayColloumns.FunctionalLevel)
        };

        /// <summary>
        /// Wraps the one domain in a fresh list, so the grid shows exactly one row, or a single
        /// null entry if Initialize has not run.
        /// </summary>
        public override IList<object> Data => new List<object>() { Domain };

        public override string DisplayText =>
            Domain.Name;

        public AssetManagementADBuiltInDomainDTO Domain { get; set; }

        #endregion

        #region tasks

        /// <summary>
        /// Any answer other than Yes, including closing the dialog, returns before the service is
        /// called.
        /// </summary>
        private async void DeleteDomain()
        {
            var result = DXMessageBox.Show(
                LocalizedStrings.ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_WollenSieDieseDomainWirklichUnwiederruflichLöschen,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning);

            if (result != System.Windows.MessageBoxResult.Yes)
                return;


            // The using declaration keeps the loading window open across the await and closes it
            // when the method ends, whether or not the delete succeeded.
            using var loading = LoadingWindow.Show(LocalizedStrings
                .ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_LöscheDomain);
            var serviceResult =
                await _service.DeleteAssetManagementAdBuiltInDomainById(Domain.I3D);
            // On failure the node stays in the tree with no message; a node without a parent is
            // left as it is.
            if (serviceResult.IsSuccess)
                Parent?.Children.Remove(this);
        }

        #endregion

        #region methods

        /// <summary>
        /// Returns this so resolving the node and setting it up can be chained in one expression.
        /// </summary>
        public ActiveDirectoryBuiltDomainTreeItemViewModel Initialize(AssetManagementADBuiltInDomainDTO domain,
            int customerI3D, int? customerSiteI3D)
        {
            Domain = domain;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }

        /// <summary>
        /// Appends the two children to the existing Children collection and does no asynchronous
        /// work, so the returned task is already complete.
        /// </summary>
        public override Task LoadData()
        {
            var commentTreeItem = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // The comment node is keyed by the domain's Objectguid together with the built-in
            // domain object kind.
            commentTreeItem.Initialize(_customerI3D,
                Domain.Objectguid, BradefenObjectKindNumeric.AD_TYPE_BUILD_IN_DOMAIN);
            Children.Add(commentTreeItem);

            var customCategoryTreeItem = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // The category node is keyed by Domain.I3D and Objectsid, with the AD_BUILT_DOMAIN
            // object kind.
            customCategoryTreeItem.Initialize(Domain.I3D,
                AssetManagementCustomCategoryObjectKind.AD_BUILT_DOMAIN, Domain.CustomerI3D ?? 0, Domain.Objectsid);
            Children.Add(customCategoryTreeItem);

            return Task.CompletedTask;
        }

        #endregion
    }
}
