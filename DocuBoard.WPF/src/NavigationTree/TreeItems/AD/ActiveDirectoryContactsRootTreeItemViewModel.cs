/*
 * Builds the tree node that lists the Active Directory contacts of one customer, optionally
 * narrowed to one site, and offers a bulk delete for them. Initialize stores the customer and site
 * ids, which LoadData and DeleteAllChildrenByParent read later, so it must run before either of
 * them. LoadData fetches the customer's contacts, filters and sorts them, and adds one child node
 * per contact. Data and DetailsRequested then link the grid to those children through the shared
 * contact objects. The delete menu command asks for confirmation, runs DeleteAllChildrenByParent
 * under a loading window and reports a failure through the message manager.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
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
using LoadingWindow = DocuBoard.WPF.Helpers.LoadingWindow;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;

#endregion

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryContactsRootTreeItemViewModel : TreeItemViewModel
    {
        #region Constructor

        public ActiveDirectoryContactsRootTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementAdServerService service,
            IMessageManager messageManager)
            : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Contact);
            // The bulk delete entry appears only when the DeleteCustomer feature is on and the
            // login kind is not Csm.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Csm)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen,
                    ResourceLinks.Images.Delete));
            }
        }

        #endregion

        #region Public Properties

        public override string DisplayText => LocalizedStrings.Kontakte;

        /// <summary>
        /// Each column pairs a key with a header, and a new array is built on every read. Most
        /// entries use the localized label with colons removed for both, so a label such as "City:"
        /// becomes "City". The last three entries use DTO property names as their keys.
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

        /// <summary>
        /// The list is rebuilt from Children on every read, and only contact nodes contribute a
        /// row. Its items are the same Contact instances the children hold, which DetailsRequested
        /// depends on.
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                return
                    Children.OfType<ActiveDirectoryContactsTreeItemViewModel>().Select(f => f.Contact).ToList<object>();
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Returns this so the call can be chained onto IoC.Get. A null site means the node covers
        /// the whole customer.
        /// </summary>
        public ActiveDirectoryContactsRootTreeItemViewModel Initialize(int customerI3D,
            int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }

        public override void DetailsRequested(object data)
        {
            // data is typed as object, so == compares references here. The row must be the very
            // Contact instance that Data handed out, and an equal copy finds no child.
            var child = Children.OfType<ActiveDirectoryContactsTreeItemViewModel>().FirstOrDefault(f => f.Contact == data);
            if (child != null)
            {
                child.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            // If either the result or its Data is null, ad stays null and no children are added.
            var result = await _service.GetAllAssetManagementAdContactByCustomer(_customerI3D);
            var ad = result?.Data?.Where(x =>
                {
                    // With site 5, only contacts whose CustomerSiteI3D is 5 are kept. With no
                    // site, every contact of the customer is kept.
                    if (_customerSiteI3D.HasValue)
                    {
                        return x.CustomerSiteI3D == _customerSiteI3D;
                    }

                    return true;
                }).OrderBy(f => f.Name)
                .ToList();

            // The children are appended to whatever Children already holds.
            ad?.ForEach(x =>
            {
                // Each child receives the same customer and site ids as this node.
                Children.Add(IoC.Get<ActiveDirectoryContactsTreeItemViewModel>().Initialize(x, _customerI3D,
                    _customerSiteI3D));
            });
        }

        #endregion

        #region Private Methos

        /// <summary>
        /// It is async void because it is called as a menu callback. Answering anything but Yes
        /// leaves the data untouched.
        /// </summary>
        private async void DeleteAllChildren()
        {

            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window stays open until the await below completes, because the using
                // block is disposed only after the delete returns.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var deleteResult = await DeleteAllChildrenByParent();
                    // On success nothing is shown, and the tree has already been emptied by
                    // DeleteAllChildrenByParent.
                    if (deleteResult.IsError)
                    {
                        _messageManager.ShowError(
                            string.Format(
                                LocalizedStrings
                                    .EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryKontakteAufgetreten01,
                                Environment.NewLine, deleteResult.Message),
                            LocalizedStrings.Fehler);
                    }
                }
            }
        }

        /// <summary>
        /// The customer-wide server call takes no site, so a node limited to one site deletes only
        /// the contacts it shows, one at a time; each leaves the tree once deleted, and the first
        /// refusal stops the loop. Children are cleared only on success, so a failed call leaves
        /// the contacts it did not delete in the tree.
        /// </summary>
        public async Task<Result> DeleteAllChildrenByParent()
        {
            // When a site is set, the result starts as success, so a site node with no contact
            // children still clears and reports success.
            var result = _customerSiteI3D.HasValue ? Result.AsSuccess() : await _service.DeleteAssetManagementAdContactFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // ToList takes a snapshot, because Children.Remove inside the loop would otherwise
                // change the collection being enumerated.
                foreach (var child in Children.OfType<ActiveDirectoryContactsTreeItemViewModel>().ToList())
                {
                    result = await _service.DeleteAssetManagementAdContactById(child.Contact.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }

            if (result.IsSuccess)
            {
                // In the customer-wide case, this Clear is the only step that takes the deleted
                // contacts out of the tree.
                Children.Clear();
            }

            return result;
        }
        #endregion

        #region private Properties

        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementAdServerService _service;

        /// <summary>
        /// These stay at 0 and null until Initialize sets them.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        #endregion
    }
}
