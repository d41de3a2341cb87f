/*
 * Represents one partner of a customer in the navigation tree, holding the
 * AssetManagementPartnerDTO set by Initialize. Its context menu edits the partner in a dialog and,
 * except for external logins, deletes it after a yes/no prompt. After a successful edit or delete
 * it asks the parent PartnerRootTreeItemViewModel to reload, which rebuilds all partner items from
 * the service, this one included. The content pane shows a PartnerItemsEditViewModel that is
 * created on first access and then reused.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.PartnerItemsEditView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PartnerEdit;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Partners
{
    public class PartnerItemTreeItemViewModel : TreeItemViewModel
    {

        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementPartnerService _partnerService;
        private readonly IWindowManager _windowManager;
        private object? _contentViewModel;

        public PartnerItemTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, IMessageManager messageManager, IAssetManagementPartnerService partnerService) : base(eventAggregator)
        {
            _windowManager = windowManager;
            _messageManager = messageManager;
            _partnerService = partnerService;

            ContextMenu.Add(new MenuItemViewModel(EditPartner, LocalizedStrings.Bearbeiten, new BitmapImage(ResourceLinks.Partnerschaft)));
            if (TicketManager.LoginKind != WebLoginType.External)
            {
                ContextMenu.Add(new MenuItemViewModel(DeletePartner, LocalizedStrings.Löschen, new BitmapImage(ResourceLinks.Partnerschaft)));
            }
            Image = new BitmapImage(ResourceLinks.Partnerschaft);
        }


        /// <summary>
        /// Partner must be set through Initialize before DisplayText, the content pane or the menu
        /// actions are used, since all of them read it.
        /// </summary>
        public AssetManagementPartnerDTO Partner { get; set; }


        /// <summary>
        /// For first name A, last name B and company C this yields "A B (C)".
        /// </summary>
        public override string DisplayText => $"{Partner.ContactFirstName} {Partner.ContactLastName} ({Partner.Company})";


        public override object? ContentViewModel => _contentViewModel ??= new PartnerItemsEditViewModel(_eventAggregator, _partnerService, this);

        public void Initialize(AssetManagementPartnerDTO partner)
        {
            Partner = partner;
        }

        private async void DeletePartner()
        {
            var messageBoxResult = _messageManager.Show(
                string.Format(LocalizedStrings.MöchtenSieWirklichDenPartner0Löschen, DisplayText), LocalizedStrings.Löschen,
                MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes cancels without calling the service.
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                var result = await _partnerService.DeletePartnerAsync(Partner.I3D);
                // On failure the service message is shown and the tree stays as it is; on success
                // the parent reload drops this item with all the others and recreates the
                // remaining partners.
                if (result.IsError)
                {
                    _messageManager.Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    var parent = GetParent<PartnerRootTreeItemViewModel>();
                    await parent.ReloadPartners();
                }
            }
        }

        private async void EditPartner()
        {
            await EditPartnerAsync();
        }

        private async Task EditPartnerAsync()
        {
            var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
            var viewModel = IoC.Get<PartnerEditViewModel>();
            // The dialog gets the customer I3D from the nearest customer ancestor together with
            // the current Partner to edit.
            viewModel.Initialize(customerTreeItem.Customer.I3D, Partner);
            var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);
            // Only a true result reloads, so a cancelled dialog keeps the current items.
            if (result == true)
            {
                var parent = GetParent<PartnerRootTreeItemViewModel>();
                await parent.ReloadPartners();
            }
        }
    }
}
