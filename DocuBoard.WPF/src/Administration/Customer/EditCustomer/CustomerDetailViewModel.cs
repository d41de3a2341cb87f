/*
 * A screen view model for editing a customer account. Initialize takes the customer and the lookup
 * lists from the caller, picks the department, the country and the six advisers that match IDs on
 * the customer, and loads the customer's default logo. While editing, the view binds to the
 * Adviser slots, to DefaultLogo and to two commands. Save writes the adviser slots back onto the
 * same Customer object and then stores, replaces or deletes the logo through the customer service.
 * Service failures are shown through the message manager and are not thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Images;

namespace DocuBoard.WPF.Views.Administration.Customer.EditCustomer
{
    public class CustomerDetailViewModel : Screen
    {
        private readonly ICustomerService _customerService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private BindableCollection<CountryDTO> _countries;
        private AccountDTO _customer;
        private LogoDTO _defaultLogo;
        private BindableCollection<ContactDepartmentDTO> _departments;
        private bool _isLoading;
        private ContactDepartmentDTO _selectedAddressDepartment;
        private CountryDTO _selectedCountry;
        /// <summary>
        /// Pool of employees for all six adviser slots, copied from the list passed to Initialize.
        /// </summary>
        private ObservableCollection<EmployeePreviewDTO> _employees;


        /// <summary>
        /// The commands are created here, so they exist before Initialize runs.
        /// </summary>
        public CustomerDetailViewModel(IMessageManager messageManager, IAssetManagementServerService serverService, ICustomerService customerService)
        {
            _messageManager = messageManager;
            _serverService = serverService;
            _customerService = customerService;

            InitCommands();
        }

        public System.Windows.Input.ICommand OpenHomepageCommand { get; private set; }
        public System.Windows.Input.ICommand ClearSelectedContactPersonCommand { get; set; }

        public AccountDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }

        public ContactDepartmentDTO SelectedAddressDepartment
        {
            get => _selectedAddressDepartment;
            set => Set(ref _selectedAddressDepartment, value);
        }

        public BindableCollection<ContactDepartmentDTO> Departments
        {
            get => _departments;
            set => Set(ref _departments, value);
        }

        public CountryDTO SelectedCountry
        {
            get => _selectedCountry;
            set => Set(ref _selectedCountry, value);
        }

        public BindableCollection<CountryDTO> Countries
        {
            get => _countries;
            set => Set(ref _countries, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public LogoDTO DefaultLogo
        {
            get => _defaultLogo;
            set => Set(ref _defaultLogo, value);
        }

        public ObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => Set(ref _employees, value);
        }

        /// <summary>
        /// Each AdviserN slot holds the employee chosen for that position. It mirrors
        /// Customer.AdviserNI3D, but the ID is only written back in Save.
        /// </summary>
        private EmployeePreviewDTO _adviser1;

        public EmployeePreviewDTO Adviser1
        {
            get => _adviser1;
            set => Set(ref _adviser1, value);
        }


        private EmployeePreviewDTO _adviser2;

        public EmployeePreviewDTO Adviser2
        {
            get => _adviser2;
            set => Set(ref _adviser2, value);
        }


        private EmployeePreviewDTO _adviser3;

        public EmployeePreviewDTO Adviser3
        {
            get => _adviser3;
            set => Set(ref _adviser3, value);
        }


        private EmployeePreviewDTO _adviser4;

        public EmployeePreviewDTO Adviser4
        {
            get => _adviser4;
            set => Set(ref _adviser4, value);
        }


        private EmployeePreviewDTO _adviser5;

        public EmployeePreviewDTO Adviser5
        {
            get => _adviser5;
            set => Set(ref _adviser5, value);
        }


        private EmployeePreviewDTO _adviser6;

        public EmployeePreviewDTO Adviser6
        {
            get => _adviser6;
            set => Set(ref _adviser6, value);
        }

        private void InitCommands()
        {
            OpenHomepageCommand = new DelegateCommand(OpenHomepage);
            ClearSelectedContactPersonCommand = new DelegateCommand<string>(ClearSelectedContactPerson);
        }

        /// <summary>
        /// The parameter is the name of a slot property sent by the view, for example "Adviser3"
        /// clears Adviser3. Any other string clears nothing. The customer's stored ID stays
        /// unchanged until Save copies the empty slot back as null.
        /// </summary>
        private void ClearSelectedContactPerson(string parameter)
        {
            if (parameter == nameof(Adviser1))
            {
                Adviser1 = null;
            }
            else if (parameter == nameof(Adviser2))
            {
                Adviser2 = null;
            }
            else if (parameter == nameof(Adviser3))
            {
                Adviser3 = null;
            }
            else if (parameter == nameof(Adviser4))
            {
                Adviser4 = null;
            }
            else if (parameter == nameof(Adviser5))
            {
                Adviser5 = null;
            }
            else if (parameter == nameof(Adviser6))
            {
                Adviser6 = null;
            }

            // This is raised for every parameter, including ones that matched no slot.
            NotifyOfPropertyChange(() => Customer);
        }

        private void OpenHomepage()
        {
            // A missing customer or a blank website does nothing and shows no message.
            if (string.IsNullOrWhiteSpace(Customer?.WebSite)) return;

            if (!TryGetHomepageUri(Customer.WebSite, out var homepage))
            {
                _messageManager.ShowError(LocalizedStrings.UngültigeURL);
                return;
            }

            // Any exception from handing the URL to the shell is reported with the same
            // invalid-URL message as a parse failure.
            try
            {
                Process.Start(homepage.AbsoluteUri);
            }
            catch (Exception)
            {
                _messageManager.ShowError(LocalizedStrings.UngültigeURL);
            }
        }

        private static bool TryGetHomepageUri(string value, out Uri uri)
        {
            var text = value.Trim();
            if (Uri.TryCreate(text, UriKind.Absolute, out uri) && IsWebScheme(uri)) return true;

            if (!text.Contains("://") && Uri.TryCreate("http://" + text, UriKind.Absolute, out uri) && IsWebScheme(uri)) return true;

            // This is reset because the attempts above can leave a parsed URI with a non-web
            // scheme in uri.
            uri = null;
            return false;
        }

        private static bool IsWebScheme(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }


        /// <summary>
        /// Customer must be set before the department and country lookups and before
        /// LoadDefaultLogo, which reads Customer.I3D. IsLoading stays true until the logo request
        /// and the adviser lookups have finished.
        /// </summary>
        public async Task Initialize(AccountDTO customer, BindableCollection<ContactDepartmentDTO> departments,
            BindableCollection<CountryDTO> countries, List<EmployeePreviewDTO> employees, bool enableCustomerAdministration)
        {
            IsLoading = true;
            Employees = employees.ToObservableCollection();
            Customer = customer;
            Departments = departments;
            EnableCustomerAdministration = enableCustomerAdministration;
            // Only the first address is used. If the customer has no addresses, the comparison is
            // against null, so a department whose Department is null would be chosen.
            SelectedAddressDepartment = Departments.FirstOrDefault(f => f.Department == Customer?.Addresses?.FirstOrDefault()?.Department);
            Countries = countries;
            SelectedCountry = Countries.FirstOrDefault(f => f.I3D == Customer?.Addresses?.FirstOrDefault()?.CountryI3D);
            await LoadDefaultLogo();
            // An adviser ID with no matching employee leaves the slot null, and Save then writes
            // null back for that position.
            Adviser1 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser1I3D);
            Adviser2 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser2I3D);
            Adviser3 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser3I3D);
            Adviser4 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser4I3D);
            Adviser5 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser5I3D);
            Adviser6 = Employees.FirstOrDefault(x => x.I3D == Customer.Adviser6I3D);
            IsLoading = false;
        }

        private bool _enableCustomerAdministration;

        public bool EnableCustomerAdministration
        {
            get => _enableCustomerAdministration;
            set => Set(ref _enableCustomerAdministration, value);
        }

        /// <summary>
        /// Asks the service only for default logos of this customer. If the request fails, the
        /// error is shown and DefaultLogo keeps its previous value.
        /// </summary>
        private async Task LoadDefaultLogo()
        {
            var result = await _customerService.GetLogos(new GetLogosFilter
            {
                OnlyDefault = true,
                ObjectKind = BradefenObjectKindNumeric.Customer,
                ObjectI3D = Customer.I3D
            });
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.EsIstFolgenderFehlerBeimLadenDesKundenLogosAufgetreten + '\n' + result.Message,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
                return;
            }

            // we just check if there is a logo at all, since we only return a default logo
            var logo = result.Data?.FirstOrDefault();
            if (logo is null)
            {
                // Without a stored logo, this placeholder gives the view an object to bind to. It
                // carries no stored ID, which SaveDefaultLogo treats as a logo not yet saved.
                logo = new LogoDTO {IsDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = Customer.I3D};
            }

            DefaultLogo = logo;
        }

        /// <summary>
        /// Only the logo is sent to the service in this method. The adviser IDs are just assigned
        /// to the Customer object, with an empty slot becoming null.
        /// </summary>
        public async Task Save()
        {
            Customer.Adviser1I3D = Adviser1?.I3D;
            Customer.Adviser2I3D = Adviser2?.I3D;
            Customer.Adviser3I3D = Adviser3?.I3D;
            Customer.Adviser4I3D = Adviser4?.I3D;
            Customer.Adviser5I3D = Adviser5?.I3D;
            Customer.Adviser6I3D = Adviser6?.I3D;

            await SaveDefaultLogo();
        }

        /// <summary>
        /// Saves the customer's default logo.
        /// </summary>
        private async Task SaveDefaultLogo()
        {
            // Nothing happens when no logo object exists or when its data is null.
            if (DefaultLogo?.Data == null) return;

            // DevExpress won't notify the logo binding if the user remove the logo
            if (DefaultLogo.Data.Length == 0)
            {
                // ID is 0 when the customer has no logo yet, so there is nothing to do, since the customer previously had no logo at all
                if (DefaultLogo.I3D == 0) return;

                // delete the api side logo, since the data has been removed (user removed the logo)
                var result = await _customerService.DeleteLogo(DefaultLogo.I3D);
                // A failed delete is only reported. The data below is cleared either way.
                if (result.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.CustomerDetailViewModel_SaveDefaultLogo_EsIstFolgenderFehlerBeimSpeichernDesKundenLogosAufgetreten + '\n' + result.Message,
                        buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
                }

                // Clearing Data makes a later Save stop at the first check instead of sending the
                // delete again.
                DefaultLogo.Data = null;
                return;
            }

            // Non-empty data is decoded, scaled to the configured customer image size and
            // re-encoded. It replaces DefaultLogo.Data before sending, so the resized bytes are
            // what get stored, and each Save scales the bytes already held.
            var logoImage = BitmapImageHelper.BytesToImage(DefaultLogo.Data);
            var resizedImage = BitmapImageHelper.ImageToThumbnail(logoImage, Features.CustomerImageWidth, Features.CustomerImageHeight);
            DefaultLogo.Data = BitmapImageHelper.BitmapImageToArray(resizedImage);

            // The result is only checked for an error. Nothing from the response is copied back
            // onto DefaultLogo.
            var saveResult = await _customerService.SaveLogo(DefaultLogo);
            if (saveResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerDetailViewModel_SaveDefaultLogo_EsIstFolgenderFehlerBeimSpeichernDesKundenLogosAufgetreten + '\n' + saveResult.Message,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
            }
        }
    }
}
