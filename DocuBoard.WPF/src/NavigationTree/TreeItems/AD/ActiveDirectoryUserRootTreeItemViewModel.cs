/*
 * Shows one customer's Active Directory users as a navigation tree node whose children are
 * per-user nodes and whose grid rows are those children's user data. A caller creates it through
 * the container and calls Initialize with the customer and an optional site. It then calls
 * LoadData, which fetches the customer's users from the service, keeps those of the site when one
 * is set, sorts them by name and adds one child each. Columns, AdditionalData and Data feed the
 * grid, and DetailsRequested maps a grid row back to its child. An optional context menu entry
 * asks for confirmation, then deletes the shown users through the same service and removes the
 * deleted children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.ViewModels;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.ViewModel;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryUserRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Customer key passed to every service call; it stays 0 until Initialize runs.
        /// </summary>
        private int _customerI3D;

        /// <summary>
        /// Optional site key. Null means the node covers every site of the customer; a value
        /// narrows both loading and deleting to that site.
        /// </summary>
        private int? _customerSiteI3D;
        private readonly IActiveDirectorySettingsService _activeDirectorySettingsService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementAdServerService _service;


        public ActiveDirectoryUserRootTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementAdServerService service, IActiveDirectorySettingsService activeDirectorySettingsService, IMessageManager messageManager)
            : base(eventAggregator)
        {
            _service = service;
            _activeDirectorySettingsService = activeDirectorySettingsService;
            _messageManager = messageManager;
            Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Customer);

            // The delete entry is added once, here, so whether it appears is fixed at
            // construction. It needs the customer delete feature and a login kind other than
            // partner contact.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.PartnerContact)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren,
                    LocalizedStrings.AlleDatenLöschen,
                    Resources.ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_DisplayText_ActiveDirectoryBenutzer; 

        public override DisplayColumn[] Columns
        {
            get
            {
              
                // The styles and the column array are built anew on every read, so each caller
                // gets its own instances.
                ActiveDirectoryStyles styles = new ActiveDirectoryStyles();

                // Each column binds by property name to AssetManagementADUserDTO through nameof,
                // so a DTO rename carries into the binding. Only the Active and Standort columns
                // pass a width, 50 and 200.
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.AgentInterface_Aktiv, nameof(AssetManagementADUserDTO.Active), null, false, styles.UserCellStyle, null, null, 50),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_IstAdministrator, nameof(AssetManagementADUserDTO.UserIsAdministrator), null, true, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Name, nameof(AssetManagementADUserDTO.Name), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Vorame, nameof(AssetManagementADUserDTO.Firstname), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Nachname, nameof(AssetManagementADUserDTO.Surname), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_Abteilung, nameof(AssetManagementADUserDTO.TargetDepartment), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.GroupMembersView_LezterLogin, nameof(AssetManagementADUserDTO.SAMAccountName), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_AccountAblaufdatum, nameof(AssetManagementADUserDTO.AccountExpiration), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Mail, nameof(AssetManagementADUserDTO.Email), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.PagerTelefon, nameof(AssetManagementADUserDTO.Pager), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.IPTelefon, nameof(AssetManagementADUserDTO.OfficePhone), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon, nameof(AssetManagementADUserDTO.MemberOf), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Standort, nameof(AssetManagementADUserDTO.PhysicalDeliveryOfficeName), null, false, styles.UserCellStyle, null, null, 200),
                    new DisplayColumn(LocalizedStrings.Kommentar, nameof(AssetManagementADUserDTO.Description), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_LetztePasswortänderung, nameof(AssetManagementADUserDTO.LastChanceUserPassword), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.Domaine, nameof(AssetManagementADUserDTO.Domain), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannGeändert, nameof(AssetManagementADUserDTO.WhenChanged), null, false, styles.UserCellStyle),
                    new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt, nameof(AssetManagementADUserDTO.WhenCreated), null, false, styles.UserCellStyle),

                };
            }
        }
        public override Dictionary<string, object> AdditionalData
        {
            get
            {
                // Settings are fetched on each read, so a change in the settings service shows the
                // next time the grid asks. The value is published under a fixed string key that
                // readers must match exactly.
                var settings = _activeDirectorySettingsService.GetActiveDirectorySettings();
                return new Dictionary<string, object>()
                {
                    ["Settings.MarkActiveDirectoryUsersAfterNDays"] = settings.MarkActiveDirectoryUsersAfterNDays,
                };
            }
        }
        /// <summary>
        /// Rows are projected from the current children on each read. They therefore follow the
        /// name order in which LoadData added them and reflect removals made by the delete.
        /// </summary>
        public override IList<object> Data => Children.OfType<ActiveDirectoryUserTreeItemViewModel>().Select(f => f.UserData).ToList();

        /// <summary>
        /// Must run before LoadData. Returning this lets creation and setup chain, as LoadData does
        /// for its children.
        /// </summary>
        public ActiveDirectoryUserRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            return this;
        }

        public override void DetailsRequested(object data)
        {
            // Matching is by reference against UserData, so data must be the same instance the
            // grid received; an unknown object selects nothing.
            var tree = Children.OfType<ActiveDirectoryUserTreeItemViewModel>().FirstOrDefault(f => (object)f.UserData == data);
            if (tree != null)
            {
                tree.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            // If the service returns null or a result whose Data is null, users stays null and no
            // child is added.
            var users = (await _service.GetAllAssetManagementAdUserByCustomer(_customerI3D))?.Data?.Where(x =>
                {
                    // With site 7 set, a user of site 7 is kept and one of site 3 is dropped; with
                    // no site, every user of the customer is kept.
                    if (_customerSiteI3D.HasValue)
                    {
                        return x.CustomerSiteI3D == _customerSiteI3D;
                    }

                    return true;
                }).OrderBy((Func<AssetManagementADUserDTO,string>) ((AssetManagementADUserDTO f) =>{ return f.Name;})).ToList();

            // Children are appended, not replaced. Each one is a fresh container instance
            // initialised with its user and the customer key.
            users?.ForEach(x => Children.Add(IoC.Get<ActiveDirectoryUserTreeItemViewModel>().Initialize(x, _customerI3D)));
        }

        private async void DeleteAllChildren()
        {
            // Only Yes proceeds; No closes the dialog with nothing changed.
            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window stays open across the awaited delete and closes when the
                // using block ends, after the result is in.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var response = await DeleteAllChildrenByParent();

                    if (response.IsError)
                    {
                        // The format string receives a line break and the service's message as its
                        // two arguments.
                        _messageManager.ShowError(
                            string.Format(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryUserAufgetreten01, Environment.NewLine, response.Message), 
                            Mails.LoeschenDesAdressbuchs,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        public async Task<DocuBoard.Common.Helper.Result> DeleteAllChildrenByParent()
        {
            // The customer-wide delete takes no site, so a node limited to one site deletes only
            // the users it shows, one at a time; each leaves the tree once deleted, and the first
            // refusal stops the loop.
            var deleteResult = _customerSiteI3D.HasValue ? DocuBoard.Common.Helper.Result.AsSuccess() : await _service.DeleteAssetManagementAdUserFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // ToList takes a snapshot, so removing a child inside the loop leaves the
                // enumeration intact. If site 7 shows three users and the second delete fails, the
                // first user leaves the tree, the other two stay, and the failed result is
                // returned.
                foreach (var child in Children.OfType<ActiveDirectoryUserTreeItemViewModel>().ToList())
                {
                    deleteResult = await _service.DeleteAssetManagementAdUserById(child.User.I3D);
                    if (deleteResult.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }

            // For a site with no children, the starting success stays in place and Clear runs on
            // an empty tree. After a customer-wide failure, every child stays.
            if (deleteResult.IsSuccess)
            {
                Children.Clear();
            }

            return deleteResult;
        }
    }
}
