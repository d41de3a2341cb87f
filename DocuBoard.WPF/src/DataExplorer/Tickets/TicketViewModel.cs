/*
 * Shows one helpdesk ticket as bindable properties for a Caliburn.Micro screen in WPF. Initialize
 * stores the ticket and, when the ticket carries the ids, fetches its address and address contact
 * from the ticket service. It then calls LoadInModel, which loads categories, active types,
 * priorities and states and copies the ticket's values into the properties. Each public property
 * setter goes through Set, so the bound view is notified when a value changes. LoadInModel reads
 * Ticket and the two fetched records, so Initialize must run first with a non-null ticket.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets
{
    public class TicketViewModel : Screen
    {
        /// <summary>
        /// Source of every remote lookup in this class, passed in through the constructor.
        /// </summary>
        private readonly IBradefenTicketService _bradefenTicketService;

        private BindableCollection<AssetManagementNotificationDTO> _customerTickets;
        /// <summary>
        /// Set only by Initialize, and only when the ticket has the matching id; LoadInModel treats
        /// null as no address and leaves the address text null.
        /// </summary>
        private AddressDTO _helpdeskAddress;
        /// <summary>
        /// Filled like _helpdeskAddress; when null, the contact name, email and phone properties
        /// all come out null.
        /// </summary>
        private AddressContactDTO _helpdeskAddressContact;
        private int? _helpdeskNumber;
        private DateTime? _createdDate;
        private float? _helpdeskPeriodHour;
        private ObservableCollection<HelpdeskPrioritiesDTO> _priorities;
        private HelpdeskPrioritiesDTO _priority;
        private ObservableCollection<HelpdeskStatusDTO> _states;
        private HelpdeskStatusDTO _state;
        private string _creator;
        private int _connectionNumber;
        private bool _isConnectionNumberVisible;
        private string _helpdeskShortDescription;
        private string _helpdeskDescription;
        private int? _customerNumber;
        private string _customerName;
        private string _addressContactEmail;
        private string _addressContactPhone;
        private string _adviserOneCaption;
        private string _adviserTwoCaption;
        /// <summary>
        /// LoadInModel writes CustomerAdviser3 into both this field and _adviserThreeCaption, and
        /// CustomerAdviser4 into both four-fields, so each pair always holds equal text after
        /// loading.
        /// </summary>
        private string _adviserThreeCaptionLabel;
        private string _adviserFourCaptionLabel;
        private string _customerIndoorService;
        private string _customerOutsideService;
        private string _adviserThreeCaption;
        private string _adviserFourCaption;
        private ObservableCollection<HelpdeskTypeDTO> _types;
        private HelpdeskTypeDTO _type;
        private ObservableCollection<HelpdeskCategoryDTO> _mainCategories;
        private HelpdeskCategoryDTO _selectedMainCategory;
        private ObservableCollection<HelpdeskCategoryDTO> _subCategoriesOne;
        private HelpdeskCategoryDTO _selectedSubCategoryOne;
        private ObservableCollection<HelpdeskCategoryDTO> _subCategoriesTwo;
        private HelpdeskCategoryDTO _selectedSubCategoryTwo;
        private string _version;
        private string _isAdditionalText2Visible;
        private bool _canDeleteDescription;
        private string _responsiblePerson;
        private ObservableCollection<string> _responsiblePersons;
        private string _additionalText2;
        /// <summary>
        /// Despite the name, this holds one formatted address line built from _helpdeskAddress, not
        /// a selection out of Addresses.
        /// </summary>
        private string _selectedAddresses;
        private ObservableCollection<AddressDTO> _addresses;
        private ObservableCollection<EmployeePreviewDTO> _editors;
        private EmployeePreviewDTO _selectedEditor;
        private string _additionalText1Caption;
        private string _additionalText2Caption;
        private string _addressContact;
        /// <summary>
        /// The DTO being shown; every value LoadInModel copies into the properties comes from here.
        /// </summary>
        private HelpdeskDTO _ticket;

        /// <summary>
        /// Holds the contact's FullName() result, or null when no contact was fetched.
        /// </summary>
        public string AddressContact
        {
            get { return _addressContact; }
            set { Set(ref _addressContact, value); }
        }

        public string AdditionalText2Caption
        {
            get { return _additionalText2Caption; }
            set { Set(ref _additionalText2Caption, value); }
        }

        public string AdditionalText1Caption
        {
            get { return _additionalText1Caption; }
            set { Set(ref _additionalText1Caption, value); }
        }

        public EmployeePreviewDTO SelectedEditor
        {
            get { return _selectedEditor; }
            set { Set(ref _selectedEditor, value); }
        }

        public ObservableCollection<EmployeePreviewDTO> Editors
        {
            get { return _editors; }
            set { Set(ref _editors, value); }
        }

        public ObservableCollection<AddressDTO> Addresses
        {
            get { return _addresses; }
            set { Set(ref _addresses, value); }
        }

        /// <summary>
        /// Street and ZipAndCity() joined by one space; if ZipAndCity() returned "10115 Berlin" for
        /// street "Main St 1", this reads "Main St 1 10115 Berlin". A null Street is treated as
        /// empty by string concatenation, leaving a leading space.
        /// </summary>
        public string SelectedAddresses
        {
            get { return _selectedAddresses; }
            set { Set(ref _selectedAddresses, value); }
        }

        public string AdditionalText2
        {
            get { return _additionalText2; }
            set { Set(ref _additionalText2, value); }
        }

        public ObservableCollection<string> ResponsiblePersons
        {
            get { return _responsiblePersons; }
            set { Set(ref _responsiblePersons, value); }
        }

        public string ResponsiblePerson
        {
            get { return _responsiblePerson; }
            set { Set(ref _responsiblePerson, value); }
        }

        public bool CanDeleteDescription
        {
            get { return _canDeleteDescription; }
            set { Set(ref _canDeleteDescription, value); }
        }

        public string IsAdditionalText2Visible
        {
            get { return _isAdditionalText2Visible; }
            set { Set(ref _isAdditionalText2Visible, value); }
        }

        public string Version
        {
            get { return _version; }
            set { Set(ref _version, value); }
        }

        /// <summary>
        /// Like the other two category selections, this is never null after LoadInModel, because a
        /// missing match falls back to a new empty DTO.
        /// </summary>
        public HelpdeskCategoryDTO SelectedSubCategoryTwo
        {
            get { return _selectedSubCategoryTwo; }
            set { Set(ref _selectedSubCategoryTwo, value); }
        }

        /// <summary>
        /// Both sub-category lists receive the full category list, unfiltered by the selected main
        /// category.
        /// </summary>
        public ObservableCollection<HelpdeskCategoryDTO> SubCategoriesTwo
        {
            get { return _subCategoriesTwo; }
            set { Set(ref _subCategoriesTwo, value); }
        }

        public HelpdeskCategoryDTO SelectedSubCategoryOne
        {
            get { return _selectedSubCategoryOne; }
            set { Set(ref _selectedSubCategoryOne, value); }
        }

        public ObservableCollection<HelpdeskCategoryDTO> SubCategoriesOne
        {
            get { return _subCategoriesOne; }
            set { Set(ref _subCategoriesOne, value); }
        }

        public HelpdeskCategoryDTO SelectedMainCategory
        {
            get { return _selectedMainCategory; }
            set { Set(ref _selectedMainCategory, value); }
        }

        public ObservableCollection<HelpdeskCategoryDTO> MainCategories
        {
            get { return _mainCategories; }
            set { Set(ref _mainCategories, value); }
        }

        /// <summary>
        /// Types holds only active types, so a ticket whose type is inactive or unknown gets a new
        /// empty HelpdeskTypeDTO here.
        /// </summary>
        public HelpdeskTypeDTO Type
        {
            get { return _type; }
            set { Set(ref _type, value); }
        }

        public ObservableCollection<HelpdeskTypeDTO> Types
        {
            get { return _types; }
            set { Set(ref _types, value); }
        }

        public string AdviserFourCaption
        {
            get { return _adviserFourCaption; }
            set { Set(ref _adviserFourCaption, value); }
        }


        public string AdviserThreeCaption
        {
            get { return _adviserThreeCaption; }
            set { Set(ref _adviserThreeCaption, value); }
        }


        public string CustomerOutsideService
        {
            get { return _customerOutsideService; }
            set { Set(ref _customerOutsideService, value); }
        }


        public string CustomerIndoorService
        {
            get { return _customerIndoorService; }
            set { Set(ref _customerIndoorService, value); }
        }


        public string AdviserFourCaptionLabel
        {
            get { return _adviserFourCaptionLabel; }
            set { Set(ref _adviserFourCaptionLabel, value); }
        }


        public string AdviserThreeCaptionLabel
        {
            get { return _adviserThreeCaptionLabel; }
            set { Set(ref _adviserThreeCaptionLabel, value); }
        }


        public string AdviserTwoCaption
        {
            get { return _adviserTwoCaption; }
            set { Set(ref _adviserTwoCaption, value); }
        }


        public string AdviserOneCaption
        {
            get { return _adviserOneCaption; }
            set { Set(ref _adviserOneCaption, value); }
        }


        public string AddressContactPhone
        {
            get { return _addressContactPhone; }
            set { Set(ref _addressContactPhone, value); }
        }


        public string AddressContactEmail
        {
            get { return _addressContactEmail; }
            set { Set(ref _addressContactEmail, value); }
        }


        public string CustomerName
        {
            get { return _customerName; }
            set { Set(ref _customerName, value); }
        }


        public int? CustomerNumber
        {
            get { return _customerNumber; }
            set { Set(ref _customerNumber, value); }
        }


        public string HelpdeskDescription
        {
            get { return _helpdeskDescription; }
            set { Set(ref _helpdeskDescription, value); }
        }

        public string HelpdeskShortDescription
        {
            get { return _helpdeskShortDescription; }
            set { Set(ref _helpdeskShortDescription, value); }
        }


        public bool IsConnectionNumberVisible
        {
            get { return _isConnectionNumberVisible; }
            set { Set(ref _isConnectionNumberVisible, value); }
        }


        /// <summary>
        /// Non-nullable, so it reads 0 until LoadInModel copies the ticket's value.
        /// </summary>
        public int ConnectionNumber
        {
            get { return _connectionNumber; }
            set { Set(ref _connectionNumber, value); }
        }


        public string Creator
        {
            get { return _creator; }
            set { Set(ref _creator, value); }
        }


        public HelpdeskStatusDTO State
        {
            get { return _state; }
            set { Set(ref _state, value); }
        }


        public ObservableCollection<HelpdeskStatusDTO> States
        {
            get { return _states; }
            set { Set(ref _states, value); }
        }


        public HelpdeskPrioritiesDTO Priority
        {
            get { return _priority; }
            set { Set(ref _priority, value); }
        }


        public ObservableCollection<HelpdeskPrioritiesDTO> Priorities
        {
            get { return _priorities; }
            set { Set(ref _priorities, value); }
        }


        public float? HelpdeskPeriodHour
        {
            get { return _helpdeskPeriodHour; }
            set { Set(ref _helpdeskPeriodHour, value); }
        }


        public DateTime? CreatedDate
        {
            get { return _createdDate; }
            set { Set(ref _createdDate, value); }
        }


        public int? HelpdeskNumber
        {
            get { return _helpdeskNumber; }
            set { Set(ref _helpdeskNumber, value); }
        }


        public BindableCollection<AssetManagementNotificationDTO> CustomerTickets
        {
            get { return _customerTickets; }
            set { Set(ref _customerTickets, value); }
        }


        public HelpdeskDTO Ticket
        {
            get { return _ticket; }
            set { Set(ref _ticket, value); }
        }


        /// <summary>
        /// Only stores the service; nothing is loaded until Initialize is called.
        /// </summary>
        public TicketViewModel(IBradefenTicketService bradefenTicketService)
        {
            _bradefenTicketService = bradefenTicketService;
        }

        /// <summary>
        /// A null ticket returns at once and leaves all earlier state in place. Otherwise the
        /// address and contact lookups run one after the other, and only then are the properties
        /// filled.
        /// </summary>
        public async Task Initialize(HelpdeskDTO ticket)
        {
            if (ticket == null)
            {
                return;
            }

            Ticket = ticket;

            // The `is { }` pattern matches only a non-null id and binds its value, so a ticket
            // without an address skips the service call.
            if (Ticket.AddressI3D is { } addressI3D)
            {
                // Only the Data part of the service result is kept; it can be null, which
                // LoadInModel handles like a missing address.
                _helpdeskAddress = (await _bradefenTicketService.GetAddressByI3D(addressI3D)).Data;
            }

            if (Ticket.AdressContactI3D is { } adressContactI3D)
            {
                _helpdeskAddressContact = (await _bradefenTicketService.GetAddressContactByI3D(adressContactI3D)).Data;
            }

            await LoadInModel();
        }

        /// <summary>
        /// Public, so it can be called again to refresh the lists, but it needs Ticket to be set:
        /// the first dereference of Ticket comes after the four lookups below, which run one after
        /// another.
        /// </summary>
        public async Task LoadInModel()
        {
            var categories = await _bradefenTicketService.LoadHelpdeksCategories();
            // OnlyActive keeps inactive types out of the list, which decides the fallback for Type
            // further down.
            var types = await _bradefenTicketService.LoadHelpdeskTypes(new()
            {
                OnlyActive = true
            });
            var priorities = await _bradefenTicketService.LoadHelpdeskPriorities();
            var states = await _bradefenTicketService.LoadHelpdeskStates();

            HelpdeskDescription = Ticket.Description;
            HelpdeskNumber = Ticket.I3D;
            CreatedDate = Ticket.CreatedDate;
            HelpdeskPeriodHour = Ticket.PlannedDurationInHours;

            CustomerNumber = Ticket.CustomerI3D;
            CustomerName = Ticket.CustomerName;

            // Expects CreatedBy to be set; a null value throws NullReferenceException here, before
            // the rest of the properties are filled.
            Creator = Ticket.CreatedBy.DisplayText;
            ConnectionNumber = Ticket.ConnectionNumber;

            HelpdeskShortDescription = Ticket.ShortDescription;

            // The null-conditional operator gives null for email and phone when no contact was
            // fetched.
            AddressContactEmail = _helpdeskAddressContact?.EMail1;
            AddressContactPhone = _helpdeskAddressContact?.PhoneBusiness1;
            AddressContact = _helpdeskAddressContact != null ? _helpdeskAddressContact.FullName() : null;

            SelectedAddresses = _helpdeskAddress != null
                ? _helpdeskAddress.Street + " " + _helpdeskAddress.ZipAndCity()
                : null;

            AdviserOneCaption = Ticket.CustomerAdviser1;
            AdviserTwoCaption = Ticket.CustomerAdviser2;
            AdviserThreeCaptionLabel = Ticket.CustomerAdviser3;
            AdviserThreeCaption = Ticket.CustomerAdviser3;
            AdviserFourCaptionLabel = Ticket.CustomerAdviser4;
            AdviserFourCaption = Ticket.CustomerAdviser4;

            // Assigns the same value as the earlier line; Set raises no second change notification
            // for an equal value.
            HelpdeskPeriodHour = Ticket.PlannedDurationInHours;

            // All three category lists are built from the same categories.Data, so they contain
            // the same DTO instances as the selections picked below, and a selector can match its
            // selected item by reference.
            MainCategories = new ObservableCollection<HelpdeskCategoryDTO>(categories.Data);
            // Picks the first category whose I3D equals the ticket's id. With MainCategoryI3D 7
            // and categories 3 and 7, the entry with 7 is chosen; with 9 there is no match, and a
            // new empty DTO is used that is not in the list.
            SelectedMainCategory = categories.Data.FirstOrDefault(w => w.I3D == Ticket.MainCategoryI3D) ??
                                   new HelpdeskCategoryDTO();

            SubCategoriesOne = new ObservableCollection<HelpdeskCategoryDTO>(categories.Data);
            SelectedSubCategoryOne = categories.Data.FirstOrDefault(w => w.I3D == Ticket.SubCategory1I3D) ??
                                     new HelpdeskCategoryDTO();

            SubCategoriesTwo = new ObservableCollection<HelpdeskCategoryDTO>(categories.Data);
            SelectedSubCategoryTwo = categories.Data.FirstOrDefault(w => w.I3D == Ticket.SubCategory2I3D) ??
                                     new HelpdeskCategoryDTO();

            // Caption paired with Version, shown as the first additional text.
            AdditionalText1Caption = LocalizedStrings.SNMPOidSettingEntryView_Version;
            Version = Ticket.Version;

            AdditionalText2Caption = LocalizedStrings.TicketViewModel_LoadInModel_Zusatztext;
            AdditionalText2 = Ticket.AdditionalText2;

            // Expects ResponsiblePerson to be set; a null value throws here.
            ResponsiblePerson = Ticket.ResponsiblePerson.FullName;

            // The ObservableCollection constructor throws ArgumentNullException if Ticket.Editors
            // is null.
            Editors = new ObservableCollection<EmployeePreviewDTO>(Ticket.Editors);

            States = new ObservableCollection<HelpdeskStatusDTO>(states.Data);
            // Searches States, the copy just built, which contains the same instances as
            // states.Data, so the match matches the list entries.
            State = States.FirstOrDefault(w => w.I3D == Ticket.HelpdeskStatusI3D) ?? new HelpdeskStatusDTO();

            Priorities = new ObservableCollection<HelpdeskPrioritiesDTO>(priorities.Data);
            Priority = priorities.Data.FirstOrDefault(w => w.I3D == Ticket.HelpdeskPriorityI3D) ??
                       new HelpdeskPrioritiesDTO();

            Types = new ObservableCollection<HelpdeskTypeDTO>(types.Data);
            // Falls back to an empty DTO when the ticket's type is not among the active types
            // loaded above.
            Type = types.Data.FirstOrDefault(w => w.I3D == Ticket.HelpdeskTypeI3D) ?? new HelpdeskTypeDTO();
        }
    }
}
