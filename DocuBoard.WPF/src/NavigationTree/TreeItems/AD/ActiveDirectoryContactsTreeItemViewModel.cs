/*
 * Represents a single Active Directory contact as a tree node. It shows the contact's display name
 * and exposes the contact as its only grid row. Initialize must run first, because DisplayText,
 * Data and LoadData all read Contact. LoadData adds two child nodes, one for custom comments and
 * one for custom categories. Both are tied to this contact by the customer id and the contact's
 * identifiers. For logins other than Csm, a menu command deletes the contact on the server and
 * then removes this node from its parent.
 */
#region using

using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

#endregion

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryContactsTreeItemViewModel : TreeItemViewModel
    {
        #region Constructor

        public ActiveDirectoryContactsTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementAdServerService service)
            : base(eventAggregator)
        {
            _service = service;
            // Unlike the contacts root, this entry depends only on the login kind and not on a
            // feature flag.
            if (TicketManager.LoginKind != WebLoginType.Csm)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteContact,
                    LocalizedStrings.ActiveDirectoryContactsTreeItemViewModel_ActiveDirectoryContactsTreeItemViewModel_KontaktLöschen,
                    ResourceLinks.Images.Delete));
            }

            Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Contact);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// It is async void because it runs as a menu callback. If the server call fails, nothing
        /// is shown and the node stays in the tree.
        /// </summary>
        private async void DeleteContact()
        {
            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryContactsTreeItemViewModel_DeleteContact_WollenSieDiesenKontaktWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning);
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryContactsTreeItemViewModel_DeleteContact_KontaktLöschen))
                {
                    var deleteResult = await _service.DeleteAssetManagementAdContactById(Contact.I3D);
                    if (deleteResult.IsSuccess)
                    {
                        // Removing the node from the parent's Children also removes its row from
                        // the contacts root's Data, because that list is rebuilt from Children.
                        this.Parent?.Children.Remove(this);
                    }
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// This throws if Initialize has not yet supplied a Contact.
        /// </summary>
        public override string DisplayText => Contact.Displayname;

        /// <summary>
        /// The columns are identical to the contacts root's, so a single contact is shown with the
        /// same layout as the full list.
        /// </summary>
        public override DisplayColumn[] Columns =>
            new[]
            {
                new DisplayColumn(I3DConstants.I3DColumnName, Resources.LocalizedStrings.I3D),
                new DisplayColumn(ObjectInfoKindConstants.ColumnName, Resources.LocalizedStrings.ObjektType),
                new DisplayColumn(ResourceNames.ColumnName, Resources.LocalizedStrings.Bezeichnung),
                new DisplayColumn(Resources.LocalizedStrings.Email.Replace(":", ""),
                    Resources.LocalizedStrings.Email.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Firstname.Replace(":", ""),
                    Resources.LocalizedStrings.Firstname.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Lastname.Replace(":", ""),
                    Resources.LocalizedStrings.Lastname.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Displayname.Replace(":", ""),
                    Resources.LocalizedStrings.Displayname.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Salutation.Replace(":", ""),
                    Resources.LocalizedStrings.Salutation.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Department.Replace(":", ""),
                    Resources.LocalizedStrings.Department.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Description.Replace(":", ""),
                    Resources.LocalizedStrings.Description.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.Office, Resources.LocalizedStrings.Office.Replace(":", "")),
                new DisplayColumn(Resources.LocalizedStrings.City.Replace(":", ""),
                    Resources.LocalizedStrings.City.Replace(":", "")),
                new DisplayColumn(nameof(AssetManagementADContactDTO.Zip), LocalizedStrings.Postleitzahl),
                new DisplayColumn(nameof(AssetManagementADContactDTO.StreetNr), LocalizedStrings.Strasse_und_Nr),
                new DisplayColumn(nameof(AssetManagementADContactDTO.Country), LocalizedStrings.Country)
            };

        public override IList<object> Data
        {
            // A new one-item list is built on every read, and it holds the same Contact instance
            // the parent uses for matching.
            get { return new List<object> { this.Contact }; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The contacts root finds this node by reference equality on this instance.
        /// </summary>
        public AssetManagementADContactDTO Contact { get; set; }

        /// <summary>
        /// Returns this so the call can be chained onto IoC.Get.
        /// </summary>
        public ActiveDirectoryContactsTreeItemViewModel Initialize(AssetManagementADContactDTO con, int customerI3D,
            int? customerSiteI3D)
        {
            Contact = con;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        /// <summary>
        /// The work runs synchronously. Each call adds both children again, because Children is not
        /// cleared first.
        /// </summary>
        public override Task LoadData()
        {
            // The comment node is keyed by the customer, the contact's Objectguid and the
            // ADContact object kind.
            var customFieldsTreeViewModel = IoC.Get<CustomComment.CustomCommentRootTreeItemViewModel>();
            customFieldsTreeViewModel.Initialize(
                _customerI3D,
                Contact.Objectguid,
                BradefenObjectKindNumeric.ADContact
            );
            Children.Add(customFieldsTreeViewModel);

            var customCategoryTreeViewModel = IoC.Get<CustomCategory.CustomCategoryColumnTreeItemViewModel>();
            // The category node is keyed by the contact's I3D, the ADContact category kind, the
            // customer and the contact's Objectsid.
            customCategoryTreeViewModel.Initialize(this.Contact.I3D, AssetManagementCustomCategoryObjectKind.ADContact, _customerI3D, this.Contact.Objectsid);
            Children.Add(customCategoryTreeViewModel);

            return Task.CompletedTask;
        }

        #endregion

        #region Private Properties

        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// These are set by Initialize, and until then they hold 0 and null.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        #endregion
    }
}
