/*
 * A navigation-tree node for one Active Directory inetOrgPerson. It is created with the
 * constructor, then given its person and customer ids by Initialize. After that, LoadData adds a
 * custom-comment child and a custom-category child for that person. Unless the session logged in
 * by login ticket, its context menu offers a delete action. That action asks for confirmation,
 * calls the service with the person's I3D inside a loading window, and removes the node from its
 * parent on success. Initialize must run before DisplayText or LoadData, since both read Person.
 */
using System.Threading.Tasks;
using System.Windows;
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
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryInetOrgPersonsTreeItemViewModel : TreeItemViewModel
    {
        #region Private Fields

        private readonly IAssetManagementAdServerService _service;
        private int _customerI3D;
        private int? _customerSiteI3D;

        #endregion

        #region Constructors

        public ActiveDirectoryInetOrgPersonsTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service) : base(eventAggregator)
        {
            _service = service;

            Image = new BitmapImage(ResourceLinks.AdUser);

            // The delete entry is added only when the login kind is not LOGINTYPE_LOGINTICKET, so
            // ticket sessions get no menu item from this class.
            if (TicketManager.LoginKind != WebLoginType.LOGINTYPE_LOGINTICKET)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteInetOrgPerson, LocalizedStrings.ActiveDirectoryInetOrgPersonsTreeItemViewModel_ActiveDirectoryInetOrgPersonsTreeItemViewModel_InetOrgPersonLöschen, ResourceLinks.Images.Delete));
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads Person directly, so it throws if Initialize has not yet set a person.
        /// </summary>
        public override string DisplayText => Person.Name;

        /// <summary>
        /// The <see cref="AssetManagementADInetOrgPersonDTO"/>
        /// </summary>
        public AssetManagementADInetOrgPersonDTO Person { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns this so a caller can chain it right after resolving the view model.
        /// </summary>
        public ActiveDirectoryInetOrgPersonsTreeItemViewModel Initialize(AssetManagementADInetOrgPersonDTO dom, int customerI3D, int? customerSiteI3D)
        {
            Person = dom;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override Task LoadData()
        {
            var customCommentRootTreeItem = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // Comments are keyed by the object GUID, while the category child below uses the
            // numeric I3D and the SID.
            customCommentRootTreeItem.Initialize(_customerI3D, Person.Objectguid, BradefenObjectKindNumeric.AssetManagementADInetOrgPerson);
            Children.Add(customCommentRootTreeItem);

            var customCategoryTreeItem = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            customCategoryTreeItem.Initialize(Person.I3D, AssetManagementCustomCategoryObjectKind.AssetManagementADInetOrgPerson, _customerI3D, Person.Objectsid);
            Children.Add(customCategoryTreeItem);

            // Children are added synchronously without clearing, so calling LoadData twice adds a
            // second pair.
            return Task.CompletedTask;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Declared async void, so no caller can await it or catch its exceptions.
        /// </summary>
        private async void DeleteInetOrgPerson()
        {
            // Any answer other than Yes returns before the service is called.
            if (DXMessageBox.Show(LocalizedStrings.ActiveDirectoryInetOrgPersonsTreeItemViewModel_DeleteInetOrgPerson_WollenSieDieseInetOrgPersonWirklichUnwiederruflichLöschen,
                    LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation)!=MessageBoxResult.Yes) return;

            // The using disposes the loading window once the awaited call finishes, whether or not
            // deletion succeeded.
            using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryInetOrgPersonsTreeItemViewModel_DeleteInetOrgPerson_InetOrgPersonLöschen))

            {

                var result = await _service.DeleteAssetManagemnetAdInetOrgPersonById(Person.I3D);

                if (result.IsSuccess)
                {
                    // On failure the node stays and nothing is shown; a node without a parent is
                    // not removed.
                    Parent?.Children.Remove(this);
                }
            }
        }

        #endregion
    }
}
