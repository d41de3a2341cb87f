/*
 * Represents one Active Directory user as a node in the navigation tree and as a single-row grid.
 * Initialize has to run first: it stores the user DTO, builds a dynamic copy with computed
 * IsActive and IsAdministrator fields, and records the customer number. DisplayText, Columns,
 * AdditionalData and Data then describe that one row to the grid. LoadData hangs a comments node
 * and a custom category node beneath it. The context menu opens a group dialog and, unless the
 * login is an AD domain login, offers a delete that removes the node once the server reports
 * success.
 */
using System;
using System.Collections;
using Bradefen.Data.Entities.Monitoring.Nable.Assets;
using Bradefen.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.Administration.Connections;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.Common.Extensions;
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Helpers;
using DevExpress.Xpf.Core;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryUserTreeItemViewModel : TreeItemViewModel
    {
        private readonly IActiveDirectorySettingsService _activeDirectorySettingsService;
        private readonly IAssetManagementAdServerService _assetManagementAdServerService;
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// Set by Initialize and read only by LoadData for the comments child. The custom category
        /// child takes User.CustomerI3D instead.
        /// </summary>
        private int _customerI3D;

        public ActiveDirectoryUserTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, IAssetManagementAdServerService assetManagementAdServerService, IActiveDirectorySettingsService activeDirectorySettingsService) : base(eventAggregator)
        {
            _windowManager = windowManager;
            _assetManagementAdServerService = assetManagementAdServerService;
            _activeDirectorySettingsService = activeDirectorySettingsService;

            Image = new BitmapImage(ResourceLinks.Customer);
            ContextMenu.Add(new MenuItemViewModel(ShowGroups, LocalizedStrings.ActiveDirectoryUserTreeItemViewModel_ActiveDirectoryUserTreeItemViewModel_GruppenAnzeigen, ResourceLinks.Images.AD));

            // The login kind is checked once, at construction. The delete entry is added or left
            // out for the lifetime of this node.
            if (TicketManager.LoginKind != WebLoginType.ADDomainLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteUser, LocalizedStrings.ActiveDirectoryUserTreeItemViewModel_ActiveDirectoryUserTreeItemViewModel_UserLöschen, ResourceLinks.Images.Delete));
            }
        }

        /// <summary>
        /// Assigned only in Initialize and null until then. DisplayText, LoadData, ShowGroups and
        /// DeleteUser all dereference it.
        /// </summary>
        public AssetManagementADUserDTO User { get; private set; }

        /// <summary>
        /// The grid row. It is dynamic so that Initialize can attach the computed IsActive and
        /// IsAdministrator members, which the DTO values alone do not provide.
        /// </summary>
        public dynamic UserData { get; set; }

        public override string DisplayText
        {
            get
            {
                // Throws a NullReferenceException if Initialize has not run yet.
                return User.Displayname;
            }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // A new styles object and column array are built on every read. Each column uses
                // the same user cell style.
                var adStyles = new ActiveDirectoryStyles();
                return new DisplayColumn[]
                {
                    new(LocalizedStrings.AgentInterface_Aktiv, BradefenResources.ID_PROPERTY_IS_ACTIVE, null, false, adStyles.UserCellStyle, null, null, 50),
                    new(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_IstAdministrator, BradefenResources.ID_PROPERTY_IS_ADMINISTRATOR, null, false, adStyles.UserCellStyle, visible: false),
                    new(BradefenResources.ID_PROPERTY_NAME, BradefenResources.ID_PROPERTY_NAME_HEADERTEXT, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.Vorame, BradefenResources.ID_PROPERTY_GIVENNAME, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.Nachname, BradefenResources.ID_PROPERTY_SN, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_Abteilung, BradefenResources.ID_PROPERTY_DEPARTMENT, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.OutdatedDevicesView_LetzterLogin, BradefenResources.ID_PROPERTY_LASTLOGON, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_AccountAblaufdatum, BradefenResources.ID_PROPERTY_ACCOUNTEXPIRES, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_PRIMARYGROUPID, BradefenResources.ID_PROPERTY_PRIMARYGROUPID_HEADERTEXT, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_DIRECTORYPATH, BradefenResources.ID_PROPERTY_DIRECTORYPATH, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_MEMBEROF, BradefenResources.ID_PROPERTY_MEMBEROF_HEADERTEXT, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon, BradefenResources.ID_PROPERTY_MEMBEROF, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_OBJECTSID, BradefenResources.ID_PROPERTY_OBJECTSID_HEADERTEXT, null, false, adStyles.UserCellStyle, width: 200),
                    new(BradefenResources.ID_PROPERTY_OBJECTGUID, BradefenResources.ID_PROPERTY_OBJECTGUID_HEADERTEXT, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.ActiveDirectoryUserRootTreeItemViewModel_Columns_LetztePasswortänderung, BradefenResources.ID_PROPERTY_PWDLASTSET, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_USERPRINCIPALNAME, BradefenResources.ID_PROPERTY_USERPRINCIPALNAME, null, false, adStyles.UserCellStyle),
                    new(BradefenResources.ID_PROPERTY_I3D, BradefenResources.ID_PROPERTY_I3D, null, false, adStyles.UserCellStyle),
                    new(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt, BradefenResources.ID_PROPERTY_WHENCREATED, null, false, adStyles.UserCellStyle),
                };
            }
        }

        public override Dictionary<string, dynamic> AdditionalData
        {
            get
            {
                // The settings service is queried on every read, so a changed threshold appears
                // the next time the grid asks.
                var settings = _activeDirectorySettingsService.GetActiveDirectorySettings();

                return new()
                {
                    { "MarkGroupsAfterNDays", settings.MarkActiveDirectoryUsersAfterNDays }
                };
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Exactly one row, this user. It holds null if Initialize has not set UserData.
                return new[]
                {
                    UserData
                };
            }
        }

        public ActiveDirectoryUserTreeItemViewModel Initialize(AssetManagementADUserDTO user, int customerI3D)
        {
            User = user;
            // The copy is taken before IsAdministrator is normalised on the DTO. That is why the
            // expando value is assigned again two lines down.
            UserData = User.ToExpandoObject();

            // IsActive is true only when the AccountDisable bit is clear in UserupdatespVbKind.
            // With that bit set, the AND is non-zero and the account shows as inactive.
            UserData.IsActive = (UserData.UserupdatespVbKind & UserAccountControl.AccountDisable) == 0;
            // A null IsAdministrator becomes false on the DTO and in the row, so the grid never
            // sees a null there.
            User.IsAdministrator = User.IsAdministrator.GetValueOrDefault();
            UserData.IsAdministrator = User.IsAdministrator.GetValueOrDefault();
            _customerI3D = customerI3D;
            // Returns the same instance, so a caller can resolve the node from the container and
            // initialise it in one expression.
            return this;
        }

        private void ShowGroups()
        {
            var viewModel = IoC.Get<UserGroupViewModel>();
            // The dialog's group list comes from parsing the user's Memberof string.
            viewModel.ConvertGroupString(User.Memberof);
            var settings = WindowSettings.WithSize(820, 420);
            // The dialog task is not awaited, so the menu handler returns as soon as the 820 by
            // 420 window is requested.
            _windowManager.ShowDialogAsync(viewModel, settings: settings);
        }

        public override Task LoadData()
        {
            var commentsViewModels = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // Comments are keyed by the customer number stored in Initialize and the user's
            // Objectguid.
            commentsViewModels.Initialize(_customerI3D, User.Objectguid, (BradefenObjectKindNumeric)7600019);
            Children.Add(commentsViewModels);
            
            var customCategoryMemberViewModel = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // Custom categories are keyed by the user's I3D and Objectsid, with a null CustomerI3D
            // passed as 0.
            customCategoryMemberViewModel.Initialize(User.I3D, AssetManagementCustomCategoryObjectKind.ADUser, User.CustomerI3D.GetValueOrDefault(), User.Objectsid);
            // The children list is never cleared here, so each call appends another comments node
            // and category node.
            Children.Add(customCategoryMemberViewModel);
            
            // All work is synchronous; the completed task only satisfies the asynchronous
            // signature.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs as a void async menu handler. No caller awaits it, and exceptions from the delete
        /// call are not caught here.
        /// </summary>
        private async void DeleteUser()
        {
            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryUserTreeItemViewModel_DeleteUser_WollenSieDiesenUserWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            // Closing the box or answering No both leave the user untouched.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The using block disposes the loading window when it exits, whether the delete
            // succeeds, fails or throws.
            using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryUserTreeItemViewModel_DeleteUser_LöscheUser))
            {
                var deleteResult = await _assetManagementAdServerService.DeleteAssetManagementAdUserById(User.I3D);
                if (deleteResult.IsSuccess)
                {
                    // The node leaves the tree only after a successful delete. On failure it stays
                    // and no message is shown; without a parent, nothing is removed.
                    Parent?.Children.Remove(this);
                }
            }
        }
    }
}
