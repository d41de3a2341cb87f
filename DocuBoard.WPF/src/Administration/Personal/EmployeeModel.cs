/*
 * Holds one employee's editable data as a flat set of properties on top of
 * RiverModel<EmployeeDTO>, which receives the DTO passed to the constructor. Every property except
 * FullName keeps its value in a private backing field and writes it through the base class's Set,
 * passing that field by reference, so whatever Set does on a change applies to all of them alike.
 * FullName is instead computed on each read from LastName, FirstName and ShortSign. EMail and
 * Email are two names over the same field.
 */
using System;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Sales.Support;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Administration.Personal
{
    public class EmployeeModel : RiverModel<EmployeeDTO>
    {
        /// <summary>
        /// The body assigns nothing and no backing field has an initializer, so until the base
        /// constructor or a caller sets them, every number is 0, every bool false and every
        /// nullable, string and array null.
        /// </summary>
        public EmployeeModel(EmployeeDTO dto) : base(dto)
        {

        }

        /// <summary>
        /// Plain int fields such as this one default to 0 and cannot be empty, while the int?
        /// fields below use null for "not set" and keep 0 as a real value.
        /// </summary>
        private int _personnelNumber;
        private int? _superiorI3D;
        private byte[] _image;
        private int? _salutationI3D;
        private string _street;
        private string _zip;
        private string _city;
        /// <summary>
        /// Read and written by two properties, EMail and Email.
        /// </summary>
        private string _email;
        private string _emailLockbox;
        private string _phone2;
        private string _phone3;
        private string _phone4;
        private string _fax1;
        private string _fax2;
        private DateTime? _birthday;
        /// <summary>
        /// Salary and the ten ManagementVariableField values are decimal, which keeps base-10
        /// amounts exact: 0.1 + 0.2 is exactly 0.3 here, unlike with float or double.
        /// </summary>
        private decimal _salary;
        private string _job;
        private string _languageSkills;
        private int? _hoursForNextMonth;
        /// <summary>
        /// TrialPeriod is nullable while ContractPeriod is a plain int, so a missing trial period
        /// reads as null but a missing contract period reads as 0.
        /// </summary>
        private int? _trialPeriod;
        private bool _remindTrialPeriod;
        private int _trialPeriodRemindInDays;
        private int _contractPeriod;
        private bool _remindContractEnd;
        private int _contractRemindInDays;
        private DateTime? _commencementDate;
        private string _contractKind;
        private string _saleText;
        private string _comment;
        private int? _supplierI3D;
        private int? _rootDirI3D;
        private decimal _managementVariableField01;
        private decimal _managementVariableField02;
        private decimal _managementVariableField03;
        private decimal _managementVariableField04;
        private decimal _managementVariableField05;
        private decimal _managementVariableField06;
        private decimal _managementVariableField07;
        private decimal _managementVariableField08;
        private decimal _managementVariableField09;
        private decimal _managementVariableField10;
        private byte[] _signatureAsPicture;
        private string _signatureAsPictureFileExtension;
        private String _signature;
        private string _firstName;
        private string _lastName;
        private string _shortSign;
        private int? _employeeNumber;
        private string _phone1;
        private string _displayText;
        /// <summary>
        /// Vacation figures are float, so fractional days such as 12.5 fit; halves are stored
        /// exactly, but values like 0.1 are only approximated.
        /// </summary>
        private float _remainingDaysOfVacation;
        private float _vacationEntitlement;
        private int? _state;
        private SupportLevelDTO _supportLevel;
        private int? _defaultStorageI3D;
        private bool _dispatcher;
        private bool _isActive;
        private EmployeeAvailability _availability;
        private DateTime? _lastAvailabilityChange;
        private int? _branchI3D;
        private DateTime? _leavingDate;
        private bool _template1;
        private bool _template2;
        private bool _template3;
        private bool _template4;
        private string _fullName;

        /// <summary>
        /// Non-nullable, unlike EmployeeNumber, so an unassigned personnel number reads as 0 rather
        /// than null.
        /// </summary>
        public int PersonnelNumber
        {
            get => _personnelNumber;
            // The setter writes nothing itself; storing the value is left to the base Set, which
            // receives the field by reference, and every setter below except FullName's follows
            // this pattern.
            set => Set(ref _personnelNumber, value);
        }

        public int? SuperiorI3D
        {
            get => _superiorI3D;
            set => Set(ref _superiorI3D, value);
        }

        public byte[] Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public int? SalutationI3D
        {
            get => _salutationI3D;
            set => Set(ref _salutationI3D, value);
        }

        public string Street
        {
            get => _street;
            set => Set(ref _street, value);
        }

        public string Zip
        {
            get => _zip;
            set => Set(ref _zip, value);
        }

        public string City
        {
            get => _city;
            set => Set(ref _city, value);
        }

        public string EMail
        {
            get => _email;
            set => Set(ref _email, value);
        }

        public string EMailLockbox
        {
            get => _emailLockbox;
            set => Set(ref _emailLockbox, value);
        }

        public string Phone2
        {
            get => _phone2;
            set => Set(ref _phone2, value);
        }

        public string Phone3
        {
            get => _phone3;
            set => Set(ref _phone3, value);
        }

        public string Phone4
        {
            get => _phone4;
            set => Set(ref _phone4, value);
        }

        public string Fax1
        {
            get => _fax1;
            set => Set(ref _fax1, value);
        }

        public string Fax2
        {
            get => _fax2;
            set => Set(ref _fax2, value);
        }

        public DateTime? Birthday
        {
            get => _birthday;
            set => Set(ref _birthday, value);
        }

        public decimal Salary
        {
            get => _salary;
            set => Set(ref _salary, value);
        }

        public string Job
        {
            get => _job;
            set => Set(ref _job, value);
        }

        public string LanguageSkills
        {
            get => _languageSkills;
            set => Set(ref _languageSkills, value);
        }

        public int? HoursForNextMonth
        {
            get => _hoursForNextMonth;
            set => Set(ref _hoursForNextMonth, value);
        }

        public int? TrialPeriod
        {
            get => _trialPeriod;
            set => Set(ref _trialPeriod, value);
        }

        public bool RemindTrialPeriod
        {
            get => _remindTrialPeriod;
            set => Set(ref _remindTrialPeriod, value);
        }

        /// <summary>
        /// Stored independently of RemindTrialPeriod and TrialPeriod; this property applies no
        /// range check and does not relate the reminder lead time to the period, and the same holds
        /// for ContractRemindInDays against ContractPeriod and RemindContractEnd.
        /// </summary>
        public int TrialPeriodRemindInDays
        {
            get => _trialPeriodRemindInDays;
            set => Set(ref _trialPeriodRemindInDays, value);
        }

        public int ContractPeriod
        {
            get => _contractPeriod;
            set => Set(ref _contractPeriod, value);
        }

        public bool RemindContractEnd
        {
            get => _remindContractEnd;
            set => Set(ref _remindContractEnd, value);
        }

        public int ContractRemindInDays
        {
            get => _contractRemindInDays;
            set => Set(ref _contractRemindInDays, value);
        }

        public DateTime? CommencementDate
        {
            get => _commencementDate;
            set => Set(ref _commencementDate, value);
        }

        public string ContractKind
        {
            get => _contractKind;
            set => Set(ref _contractKind, value);
        }

        public string SaleText
        {
            get => _saleText;
            set => Set(ref _saleText, value);
        }

        public string Comment
        {
            get => _comment;
            set => Set(ref _comment, value);
        }

        public int? SupplierI3D
        {
            get => _supplierI3D;
            set => Set(ref _supplierI3D, value);
        }

        public int? RootDirI3D
        {
            get => _rootDirI3D;
            set => Set(ref _rootDirI3D, value);
        }

        public decimal ManagementVariableField01
        {
            get => _managementVariableField01;
            set => Set(ref _managementVariableField01, value);
        }

        public decimal ManagementVariableField02
        {
            get => _managementVariableField02;
            set => Set(ref _managementVariableField02, value);
        }

        public decimal ManagementVariableField03
        {
            get => _managementVariableField03;
            set => Set(ref _managementVariableField03, value);
        }

        public decimal ManagementVariableField04
        {
            get => _managementVariableField04;
            set => Set(ref _managementVariableField04, value);
        }

        public decimal ManagementVariableField05
        {
            get => _managementVariableField05;
            set => Set(ref _managementVariableField05, value);
        }

        public decimal ManagementVariableField06
        {
            get => _managementVariableField06;
            set => Set(ref _managementVariableField06, value);
        }

        public decimal ManagementVariableField07
        {
            get => _managementVariableField07;
            set => Set(ref _managementVariableField07, value);
        }

        public decimal ManagementVariableField08
        {
            get => _managementVariableField08;
            set => Set(ref _managementVariableField08, value);
        }

        public decimal ManagementVariableField09
        {
            get => _managementVariableField09;
            set => Set(ref _managementVariableField09, value);
        }

        public decimal ManagementVariableField10
        {
            get => _managementVariableField10;
            set => Set(ref _managementVariableField10, value);
        }

        /// <summary>
        /// The picture bytes and their file extension are separate properties, and nothing here
        /// keeps them consistent, so a caller replacing the bytes must also set
        /// SignatureAsPictureFileExtension.
        /// </summary>
        public byte[] SignatureAsPicture
        {
            get => _signatureAsPicture;
            set => Set(ref _signatureAsPicture, value);
        }

        public string SignatureAsPictureFileExtension
        {
            get => _signatureAsPictureFileExtension;
            set => Set(ref _signatureAsPictureFileExtension, value);
        }

        public String Signature
        {
            get => _signature;
            set => Set(ref _signature, value);
        }

        public string FirstName
        {
            get => _firstName;
            set => Set(ref _firstName, value);
        }

        public string LastName
        {
            get => _lastName;
            set => Set(ref _lastName, value);
        }

        public string ShortSign
        {
            get => _shortSign;
            set => Set(ref _shortSign, value);
        }

        public string FullName
        {
            // Built on every read by plain concatenation: LastName "A", FirstName "B" and
            // ShortSign "C" give "A, B (C)". A null part concatenates as empty, so a missing
            // ShortSign yields "A, B ()".
            get => LastName + ", " + FirstName + " (" + ShortSign + ")";
            set
            {
                _fullName = value;
            }
        }

        public int? EmployeeNumber
        {
            get => _employeeNumber;
            set => Set(ref _employeeNumber, value);
        }

        /// <summary>
        /// Identical accessor to EMail: whichever of the two a caller sets, the other returns the
        /// new value on its next read.
        /// </summary>
        public string Email
        {
            get => _email;
            set => Set(ref _email, value);
        }

        public string Phone1
        {
            get => _phone1;
            set => Set(ref _phone1, value);
        }

        /// <summary>
        /// Stored separately and not derived from the name properties, so changing FirstName or
        /// LastName leaves this text as it was.
        /// </summary>
        public string DisplayText
        {
            get => _displayText;
            set => Set(ref _displayText, value);
        }

        public float RemainingDaysOfVacation
        {
            get => _remainingDaysOfVacation;
            set => Set(ref _remainingDaysOfVacation, value);
        }

        public float VacationEntitlement
        {
            get => _vacationEntitlement;
            set => Set(ref _vacationEntitlement, value);
        }

        public int? State
        {
            get => _state;
            set => Set(ref _state, value);
        }

        /// <summary>
        /// Unlike the properties ending in I3D, which hold int? keys, this holds a whole
        /// SupportLevelDTO object.
        /// </summary>
        public SupportLevelDTO SupportLevel
        {
            get => _supportLevel;
            set => Set(ref _supportLevel, value);
        }

        public int? DefaultStorageI3D
        {
            get => _defaultStorageI3D;
            set => Set(ref _defaultStorageI3D, value);
        }

        public bool Dispatcher
        {
            get => _dispatcher;
            set => Set(ref _dispatcher, value);
        }

        /// <summary>
        /// Stored on its own and not derived from LeavingDate, so a past LeavingDate does not make
        /// IsActive false.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value);
        }

        public EmployeeAvailability Availability
        {
            get => _availability;
            set => Set(ref _availability, value);
        }

        /// <summary>
        /// Not touched by the Availability setter; whoever changes Availability must also set this
        /// timestamp if it should follow.
        /// </summary>
        public DateTime? LastAvailabilityChange
        {
            get => _lastAvailabilityChange;
            set => Set(ref _lastAvailabilityChange, value);
        }

        public int? BranchI3D
        {
            get => _branchI3D;
            set => Set(ref _branchI3D, value);
        }

        public DateTime? LeavingDate
        {
            get => _leavingDate;
            set => Set(ref _leavingDate, value);
        }

        public bool Template1
        {
            get => _template1;
            set => Set(ref _template1, value);
        }

        public bool Template2
        {
            get => _template2;
            set => Set(ref _template2, value);
        }

        public bool Template3
        {
            get => _template3;
            set => Set(ref _template3, value);
        }

        public bool Template4
        {
            get => _template4;
            set => Set(ref _template4, value);
        }
    }
}
