/*
 * Backs a ticket detail screen. Initialize stores the ticket and its owning tree item and builds
 * the header and creator texts; activation then loads the ticket's address contact through the
 * ticket service resolved via IoC. Initialize must run before the screen is activated, because
 * loading, the close check and the texts all read Ticket. Closing calls the service and, on
 * success, moves the ticket's tree node from its current sub-category into the closed-tickets
 * folder of the same ticket category, refreshing both folders' counts.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using DevExpress.Mvvm;
using DocuBoard.Common;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Tickets;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.TicketView
{
    public class TicketViewViewModel : Screen
    {
        private HelpdeskDTO _ticket;
        private AddressContactDTO _addressContact;
        private string _addressContactName;
        private string _ticketHeader;
        private string _createdByText;

        /// <summary>
        /// Tree node for this ticket; closing uses its Parent (the sub-category) and Parent.Parent
        /// (the ticket category) to relocate it.
        /// </summary>
        private MonDeviceTicketTreeItemViewModel _parent;

        public TicketViewViewModel()
        {
            InitiateCommands();
        }

        public HelpdeskDTO Ticket
        {
            get => _ticket;
            set => Set(ref _ticket, value);
        }

        public AddressContactDTO AddressContact
        {
            get => _addressContact;
            set => Set(ref _addressContact, value);
        }

        public string AddressContactName
        {
            get => _addressContactName;
            set => Set(ref _addressContactName, value);
        }

        public string TicketHeader
        {
            get => _ticketHeader;
            set => Set(ref _ticketHeader, value);
        }

        public string CreatedByText
        {
            get => _createdByText;
            set => Set(ref _createdByText, value);
        }

        public ICommand CloseHelpdeskCommand { get; set; }

        public void Initialize(HelpdeskDTO ticket, MonDeviceTicketTreeItemViewModel monDeviceTicketTreeItemViewModel)
        {
            _parent = monDeviceTicketTreeItemViewModel;
            Ticket = ticket;

            // The placeholders 0, 1 and 2 take the number, the customer name and CustomerI3D, in
            // that order.
            TicketHeader = string.Format(LocalizedStrings.Ticket0Von12, Ticket.Number, Ticket.CustomerName, Ticket.CustomerI3D);
            CreatedByText = string.Format(LocalizedStrings.TicketViewViewModel_Initialize_ErstelltVon0Am1, Ticket.CreatedBy.FullName, Ticket.CreatedDate);

        }

        private void InitiateCommands()
        {
            // CanClose is the command's can-execute check, so the command is disabled once the
            // ticket has a ClosedDate.
            CloseHelpdeskCommand = new AsyncCommand(CloseHelpdesk, CanClose);
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // Without a contact id, no service call is made and an empty contact is used, and
            // AddressContactName keeps its previous value.
            if (!Ticket.AdressContactI3D.HasValue)
            {
                AddressContact = new AddressContactDTO();
                return;
            }

            var result = await IoC.Get<IBradefenTicketService>().GetAddressContactByI3D(Ticket.AdressContactI3D.Value);

            // A null Data result falls back to an empty contact so that SetAddreesContactName can
            // read its fields.
            AddressContact = result.Data ?? new AddressContactDTO();
            SetAddreesContactName();
        }

        private void SetAddreesContactName()
        {
            // The text is emptied only when both names are blank. With one name blank the
            // separator remains, so Lastname "Meyer" and an empty Firstname give "Meyer, ".
            if (string.IsNullOrWhiteSpace(AddressContact.Firstname) && string.IsNullOrWhiteSpace(AddressContact.Lastname))
            {
                AddressContactName = string.Empty;
                return;
            }

            AddressContactName = AddressContact.Lastname + @", " + AddressContact.Firstname;
        }

        private bool CanClose()
        {
            return !Ticket.ClosedDate.HasValue;
        }

        private async Task CloseHelpdesk()
        {
            var result = await IoC.Get<IBradefenTicketService>().CloseHelpdesk(Ticket.I3D);

            // On a service error the tree stays unchanged, and the localized message shows
            // result.Message on a new line.
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.TicketViewViewModel_CloseHelpdesk_BeimAbschließenDesTicketsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), @"Problem", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return;
            }

            var subCategory = _parent.Parent as MonDeviceSubCategoryTreeItemViewModel;
            subCategory.Children.Remove(_parent);
            // Count is read after the removal, so a folder that held 3 tickets now shows its
            // CategoryText followed by 2.
            subCategory.DynamicDisplayText = subCategory.CategoryText + @" " + subCategory.Children.Count;

            var ticketCategory = _parent.Parent.Parent as MonDeviceTicketCategoryTreeItemViewModel;
            // The closed-tickets folder is found by matching its DisplayText against the localized
            // closed-tickets label.
            var destinationFolder = ticketCategory.Children.FirstOrDefault(x => x.DisplayText.Contains(LocalizedStrings.MonDeviceTicketCategoryTreeItemViewModel_LoadData_AbgeschlosseneTickets)) as MonDeviceSubCategoryTreeItemViewModel;
            destinationFolder.Children.Add(_parent);
            destinationFolder.DynamicDisplayText = destinationFolder.CategoryText + @" " + destinationFolder.Children.Count;

            IoC.Get<IMessageManager>().Show(LocalizedStrings.TicketViewViewModel_CloseHelpdesk_DasTicketWurdeErfolgreichAbgeschlossen, LocalizedStrings.TicketViewViewModel_CloseHelpdesk_TicketAbgeschlossen, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }
    }
}
