/*
 * Tree node for one custom license item under a category node, with Edit and Delete in its context
 * menu. Edit locks the item for the logged-in user, offers a forced unlock if that fails, opens
 * the LicenseManagementViewModel dialog for the item, then refreshes the parent's children; a
 * final lock call carrying only the item's I3D runs on every exit. Delete removes the item through
 * the service and, on success, from the parent's children. Selection, edit and delete each publish
 * LicenseTreeItemSelected with this node's item.
 */
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicenseTreeViewItem : TreeItemViewModel
    {
        private readonly IWindowManager _windowManager;
        private readonly ILicensemanagerService _licenseService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;

        public LicenseCustomItemDTO CustomItem { get; set; }

        /// <summary>
        /// CustomItem has to be set by Initialize before this text is read.
        /// </summary>
        public override string DisplayText => CustomItem.Name;

        public LicenseTreeViewItem(IEventAggregator eventAggregator, IWindowManager windowManager,
            ILicensemanagerService licenseService, IMessageManager messageManager,
            IAssetManagementServerService serverService) :
            base(eventAggregator)
        {
            _windowManager = windowManager;
            _licenseService = licenseService;
            _messageManager = messageManager;
            _serverService = serverService;
            ContextMenu.Add(new MenuItemViewModel(Edit, LocalizedStrings.Bearbeiten, ResourceLinks.Images.EditImage));
            ContextMenu.Add(new MenuItemViewModel(Delete, LocalizedStrings.Löschen, ResourceLinks.Images.Delete));
        }


        /// <summary>
        /// Parent must already be set, because the node's image is copied from it.
        /// </summary>
        public void Initialize(LicenseCustomItemDTO customItem)
        {
            Image = Parent.Image;

            CustomItem = customItem;
        }

        private async void Edit()
        {
            try
            {
                var user = await _serverService.GetLoggedInUser();
                // The lock request carries the item's I3D and the logged-in user's I3D as editor.
                var lockResult = await _licenseService.LockLicenseCustomItem(
                    new LicenseCustomItemDTO {I3D = CustomItem.I3D, EditorI3D = user.Data.I3D});
                if (lockResult.IsError)
                {
                    var result = _messageManager.Show(
                        string.Format(
                            LocalizedStrings.HotlineTreeViewItem_Edit_DerAusgewählteDatensatzIstGesperrt0MöchtenSieDenDatensatzEntsperrenUndBearbeiten,
                            System.Environment.NewLine),
                        LocalizedStrings.HotlineTreeViewItem_Edit_DatensatzGesperrt, MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Asterisk);
                    // Only Yes continues; No and Cancel leave without editing, and the finally
                    // block still runs.
                    if (result != MessageBoxResult.Yes) return;

                    // After a successful forced unlock, editing goes ahead without a second lock
                    // attempt.
                    var resultUnlock = await _licenseService.ForceUnlockCustomItem(CustomItem);
                    if (resultUnlock.IsError)
                    {
                        _messageManager.Show(LocalizedStrings.HotlineTreeViewItem_Edit_BeiDemEntsperrenIstEinFehlerAufgetreten,
                            LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);
                        return;
                    }
                }

                var parent = GetParent<LicenseCategoryTreeItemViewModel>();
                var viewModel = IoC.Get<LicenseManagementViewModel>();
                // Awaiting Initialize lets the grid load the item's properties before the dialog
                // opens.
                await viewModel.Initialize(parent.CustomerI3D, parent.Category, CustomItem);
                await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);
                // The parent's children are refreshed whether the dialog saved or was aborted.
                parent.Children.Refresh();
                OnIsSelected();
            }
            finally
            {
                // Runs on every exit from the try, including early returns and exceptions, sending
                // a lock request with the item's I3D and no EditorI3D.
                await _licenseService.LockLicenseCustomItem(new LicenseCustomItemDTO {I3D = CustomItem.I3D});
            }
        }

        protected override void OnIsSelected()
        {
            _eventAggregator.PublishOnUIThreadAsync(new LicenseTreeItemSelected(CustomItem));
        }

        private async void Delete()
        {
            // The parent is found before the delete call so this node can be removed from its
            // children afterwards.
            var parent = GetParent<LicenseCategoryTreeItemViewModel>();

            var result = await _licenseService.DeleteCustomLicenseItem(CustomItem);
            if (result.IsError)
            {
                var messageManager = IoC.Get<IMessageManager>();
                messageManager.Show(
                    string.Format(LocalizedStrings.HotlineTreeViewItem_Delete_BeimLöschenIstEinFehlerAufgetreten01,
                        System.Environment.NewLine, result.Message),
                    LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            parent.Children.Remove(this);
            // The node still publishes its item after removal, now an item the service has
            // deleted.
            OnIsSelected();
        }
    }
}
