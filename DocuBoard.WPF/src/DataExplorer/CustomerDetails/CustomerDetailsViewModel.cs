using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails
{
    /// <summary>
    /// Dialog with a customer's contacts: the main contact (Default) and the deputy
    /// (DefaultSubstitute) with their e-mail and phone.
    /// </summary>
    public class CustomerDetailsViewModel : Screen
    {
        private IAssetManagementServerService _serverService;
        private BindableCollection<AddressContactDTO> _contacts = new BindableCollection<AddressContactDTO>();
        private AddressContactDTO _mainContact;
        private AddressContactDTO _substituteContact;

        public CustomerPreviewDTO Customer { get; private set; }

        public BindableCollection<AddressContactDTO> Contacts
        {
            get => _contacts;
            set => Set(ref _contacts, value);
        }

        public AddressContactDTO MainContact
        {
            get => _mainContact;
            set => Set(ref _mainContact, value);
        }

        public AddressContactDTO SubstituteContact
        {
            get => _substituteContact;
            set => Set(ref _substituteContact, value);
        }

        public CustomerDetailsViewModel Initialize(CustomerPreviewDTO customer, IAssetManagementServerService serverService)
        {
            Customer = customer;
            _serverService = serverService;
            DisplayName = customer.Name;
            return this;
        }

        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            var result = await _serverService.GetAddressContactsFromCustomer(Customer.I3D);
            if (result.IsError)
            {
                return;
            }

            Contacts = new BindableCollection<AddressContactDTO>(result.Data);
            MainContact = result.Data.FirstOrDefault(x => x.Default);
            SubstituteContact = result.Data.FirstOrDefault(x => x.DefaultSubstitute);
        }
    }
}
