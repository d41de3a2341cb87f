/*
 * Edits or creates a partner record for one customer in a dialog-style screen. A caller first runs
 * Initialize with the customer id and, when editing, the existing DTO, whose values are copied
 * into bindable properties. Save writes the properties back onto that same DTO object, or onto a
 * freshly built one for a new partner, and sends it through the partner service. On success it
 * closes the screen with true, while Cancel closes it with false.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.Windows;

namespace DocuBoard.WPF.Views.PartnerEdit
{
    public class PartnerEditViewModel : Screen
    {
        #region Fields

        private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        private readonly IAssetManagementPartnerService _partnerService;
        /// <summary>
        /// Null means a new partner until Save builds one; when editing, it is the caller's own DTO
        /// instance, so Save changes that object directly.
        /// </summary>
        private AssetManagementPartnerDTO _originalPartner;
        private int _customerI3D;
        private string _company;
        private string _zip;
        private string _city;
        private string _street;
        private string _website;
        private string _firstName;
        private string _lastName;
        private string _phone;
        private string _fax;
        private string _email;
        private string _contract;
        private string _description;

        #endregion

        #region Properties

        public string Company
        {
            get { return _company; }
            set { this.Set(ref _company, value); }
        }

        public string Zip
        {
            get { return _zip; }
            set { this.Set(ref _zip, value); }
        }

        public string City
        {
            get { return _city; }
            set { this.Set(ref _city, value); }
        }

        public string Street
        {
            get { return _street; }
            set { this.Set(ref _street, value); }
        }

        public string Website
        {
            get { return _website; }
            set { this.Set(ref _website, value); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { this.Set(ref _firstName, value); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { this.Set(ref _lastName, value); }
        }

        public string Phone
        {
            get { return _phone; }
            set { this.Set(ref _phone, value); }
        }

        public string Fax
        {
            get { return _fax; }
            set { this.Set(ref _fax, value); }
        }

        public string Email
        {
            get { return _email; }
            set { this.Set(ref _email, value); }
        }

        public string Contract
        {
            get { return _contract; }
            set { this.Set(ref _contract, value); }
        }

        public string Description
        {
            get { return _description; }
            set { this.Set(ref _description, value); }
        }

        #endregion

        #region C'tor

        /// <summary>
        /// Both services are injected; no partner data is loaded here, so the screen stays empty
        /// until Initialize runs.
        /// </summary>
        public PartnerEditViewModel(IAssetManagementPartnerService partnerService, IMessageManager messageManager)
        {
            _partnerService = partnerService;
            _messageManager = messageManager;
        }

        #endregion

        #region Methods

        public void Initialize(int customerI3D, AssetManagementPartnerDTO originalPartner = null)
        {
            _customerI3D = customerI3D;
            _originalPartner = originalPartner;

            DisplayName = _originalPartner != null ? LocalizedStrings.PartnerEditViewModel_Initialize_PartnerBearbeiten : LocalizedStrings.PartnerEditViewModel_Initialize_NeuerPartner;

            // This mapping must match the one in Save, including the renamed pairs Website to Web
            // and FirstName/LastName to ContactFirstName/ContactLastName; a field added to one
            // list and not the other is lost on the round trip.
            if (_originalPartner != null)
            {
                Company = _originalPartner.Company;
                Zip = _originalPartner.Zip;
                City = _originalPartner.City;
                Street = _originalPartner.Street;
                Website = _originalPartner.Web;
                FirstName = _originalPartner.ContactFirstName;
                LastName = _originalPartner.ContactLastName;
                Phone = _originalPartner.Phone;
                Fax = _originalPartner.Fax;
                Email = _originalPartner.Email;
                Contract = _originalPartner.Contract;
                Description = _originalPartner.Description;

                // Items are not shown or edited here, but a null list is replaced with an empty
                // one, so the DTO sent by Save carries a list in both the edit and the new-partner
                // path.
                if (_originalPartner.Items == null)
                    _originalPartner.Items = new List<AssetManagementPartnerItemDTO>();
            }
        }

        public async void Save()
        {
            // Only the customer's I3D is filled into the new CustomerPreviewDTO; the other
            // customer fields stay at their defaults.
            if (_originalPartner == null)
            {
                _originalPartner = new AssetManagementPartnerDTO
                {
                    Customer = new CustomerPreviewDTO
                    {
                        I3D = this._customerI3D
                    },
                    Items = new List<AssetManagementPartnerItemDTO>()
                };
            }

            _originalPartner.Company = Company;
            _originalPartner.Zip = Zip;
            _originalPartner.City = City;
            _originalPartner.Street = Street;
            _originalPartner.Web = Website;
            _originalPartner.ContactFirstName = FirstName;
            _originalPartner.ContactLastName = LastName;
            _originalPartner.Phone = Phone;
            _originalPartner.Fax = Fax;
            _originalPartner.Email = Email;
            _originalPartner.Contract = Contract;
            _originalPartner.Description = Description;

            // If the service reports an error, _originalPartner keeps the newly built or updated
            // values, so a second Save sends the same object again instead of building another new
            // DTO.
            var result = await _partnerService.SavePartnerAsync(_originalPartner);

            if (result.IsError)
            {
                // The return skips TryCloseAsync, leaving the screen open with the user's entries;
                // the service's own message text is displayed.
                _messageManager.Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Passes true as the dialog result, distinguishing a completed save from Cancel, which
            // passes false.
            await TryCloseAsync(true);
        }

        public void Cancel()
        {
            TryCloseAsync(false);
        }

        #endregion
    }
}
