/*
 * Wraps an AccountContractDTO in a bindable view model. The constructor copies the DTO's values
 * into change-notifying properties, and SaveToModel writes them back into the same DTO instance.
 * Some setters recompute dependent values as they are assigned: ContractBegin, DurationTime and
 * Duration recalculate FinishDate and ContractEnd. Prolongation recalculates ReminderDate from
 * Date, and a positive NetTotalPrice recomputes GrossTotalPrice when a VatRate is present. Because
 * of these side effects, the order of assignments in LoadFromModel decides which loaded values
 * survive.
 */
using TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountContracts;
using DevExpress.Mvvm;
using System;
using Bradefen.Data.WebServices.Warehousing;

namespace Bradefen.Controls.AccountContracts
{
    public class AccountContractViewModel : BindableBase
    {
        private DateTime _date;
        private DateTime _createdDate;
        private DateTime _changedDate;
        private DateTime? _reminderDate;
        private DateTime? _contractTermination;
        private DateTime? _contractBegin;
        private DateTime? _contractEnd;
        private DateTime? _finishDate;
        private int? _branchI3D;
        private int _accountI3D;
        private bool _isClosed;
        private int? _durationKind;
        private int? _durationTime;
        private int? _terminationDeadlineKind1;
        private int? _terminationDeadlineKind2;
        private int? _terminationDeadlineDuration1;
        private int? _terminationDeadlineDuration2;
        private int? _terminationKind;
        private int? _duration;
        private int _currencyI3D;
        private string _currencyString;
        private int _countryI3D;
        private int? _directoryI3D;
        private int? _accountContractKindI3D;
        private int? _prolongation;
        private bool _automatedProlongation;
        private decimal _currencyFactor;
        private string _referenceNumber;
        private string _name;
        private string _additionalText;
        private string _phone;
        private string _fax;
        private string _email;
        private string _information;
        private string _terminationReason;
        private string _createdVersion;
        private string _changedVersion;
        private decimal _netTotalPrice;
        private decimal _grossTotalPrice;
        private ValueAddedTaxDTO _vatRate;
        private int? _employeeI3D;

        /// <summary>
        /// The DTO given to the constructor. LoadFromModel reads from it and SaveToModel writes
        /// into this same instance, so whoever holds that object sees the edits after SaveToModel.
        /// </summary>
        public AccountContractDTO AccountContractDTO { get; set; }

        public DateTime Date
        {
            get { return _date; }
            // SetProperty raises PropertyChanged only when the value differs. SetReminderDate
            // reads Date, but changing Date later does not recompute ReminderDate by itself.
            set { SetProperty(ref _date, value); }
        }

        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { SetProperty(ref _createdDate, value); }
        }

        public DateTime ChangedDate
        {
            get { return _changedDate; }
            set { SetProperty(ref _changedDate, value); }
        }

        public DateTime? ReminderDate
        {
            get { return _reminderDate; }
            set { SetProperty(ref _reminderDate, value); }
        }
        public DateTime? ContractTermination
        {
            get { return _contractTermination; }
            set { SetProperty(ref _contractTermination, value); }
        }
        public DateTime? ContractBegin
        {
            get { return _contractBegin; }
            set
            {
                // SetFinishDate runs even if the value did not change. A null begin skips it and
                // leaves FinishDate and ContractEnd as they were.
                SetProperty(ref _contractBegin, value);
                if (value != null)
                    SetFinishDate();
            }
        }
        public DateTime? ContractEnd
        {
            get { return _contractEnd; }
            set { SetProperty(ref _contractEnd, value); }
        }
        public DateTime? FinishDate
        {
            get { return _finishDate; }
            set { SetProperty(ref _finishDate, value); }
        }
        public int? BranchI3D
        {
            get { return _branchI3D; }
            set { SetProperty(ref _branchI3D, value); }
        }
        public int AccountI3D
        {
            get { return _accountI3D; }
            set { SetProperty(ref _accountI3D, value); }
        }
        public bool IsClosed
        {
            get { return _isClosed; }
            set { SetProperty(ref _isClosed, value); }
        }
        public int? DurationKind
        {
            get { return _durationKind; }
            // Changing DurationKind alone does not recompute FinishDate; ContractBegin,
            // DurationTime or Duration must be set afterwards for the new unit to take effect.
            set { SetProperty(ref _durationKind, value); }
        }
        public int? DurationTime
        {
            get { return _durationTime; }
            set
            {
                // SetFinishDate does not read DurationTime, so this call only reapplies the
                // current ContractBegin, Duration and DurationKind.
                SetProperty(ref _durationTime, value);
                if (value != null)
                    SetFinishDate();
            }
        }
        public int? TerminationDeadlineKind1
        {
            get { return _terminationDeadlineKind1; }
            set { SetProperty(ref _terminationDeadlineKind1, value); }
        }
        public int? TerminationDeadlineKind2
        {
            get { return _terminationDeadlineKind2; }
            set { SetProperty(ref _terminationDeadlineKind2, value); }
        }
        public int? TerminationDeadlineDuration1
        {
            get { return _terminationDeadlineDuration1; }
            set { SetProperty(ref _terminationDeadlineDuration1, value); }
        }
        public int? TerminationDeadlineDuration2
        {
            get { return _terminationDeadlineDuration2; }
            set { SetProperty(ref _terminationDeadlineDuration2, value); }
        }
        public int? TerminationKind
        {
            get { return _terminationKind; }
            set { SetProperty(ref _terminationKind, value); }
        }
        public int? Duration
        {
            get { return _duration; }
            set
            {
                // Setting Duration to null skips the recalculation and leaves the previous
                // FinishDate and ContractEnd in place.
                SetProperty(ref _duration, value);
                if (value != null)
                    SetFinishDate();
            }
        }

        public int CurrencyI3D
        {
            get { return _currencyI3D; }
            set { SetProperty(ref _currencyI3D, value); }
        }
        public string CurrencyString
        {
            get { return _currencyString; }
            set { SetProperty(ref _currencyString, value); }
        }
        public int CountryI3D { get { return _countryI3D; } set { SetProperty(ref _countryI3D, value); } }
        public int? DirectoryI3D
        {
            get { return _directoryI3D; }
            set { SetProperty(ref _directoryI3D, value); }
        }

        public int? AccountContractKindI3D
        {
            get { return _accountContractKindI3D; }
            set { SetProperty(ref _accountContractKindI3D, value); }
        }

        public int? Prolongation
        {
            get { return _prolongation; }
            set
            {
                // A null value keeps the previous ReminderDate without recalculating it.
                SetProperty(ref _prolongation, value);
                if (value != null)
                    SetReminderDate();
            }
        }

        public bool AutomatedProlongation
        {
            get { return _automatedProlongation; }
            set { SetProperty(ref _automatedProlongation, value); }
        }

        public decimal CurrencyFactor
        {
            get { return _currencyFactor; }
            set { SetProperty(ref _currencyFactor, value); }
        }
        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { SetProperty(ref _referenceNumber, value); }
        }
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }
        public string AdditionalText
        {
            get { return _additionalText; }
            set { SetProperty(ref _additionalText, value); }
        }
        public string Phone
        {
            get { return _phone; }
            set { SetProperty(ref _phone, value); }
        }
        public string Fax
        {
            get { return _fax; }
            set { SetProperty(ref _fax, value); }
        }
        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }
        public string Information
        {
            get { return _information; }
            set { SetProperty(ref _information, value); }
        }
        public string TerminationReason
        {
            get { return _terminationReason; }
            set { SetProperty(ref _terminationReason, value); }
        }
        public string CreatedVersion
        {
            get { return _createdVersion; }
            set { SetProperty(ref _createdVersion, value); }
        }
        public string ChangedVersion
        {
            get { return _changedVersion; }
            set { SetProperty(ref _changedVersion, value); }
        }
        public decimal NetTotalPrice
        {
            get { return _netTotalPrice; }
            set
            {
                SetProperty(ref _netTotalPrice, value);

                // A net price of zero or below, or a missing VatRate, leaves GrossTotalPrice
                // untouched, so the two can disagree until GrossTotalPrice is set directly.
                if (value > 0)
                {
                    if (VatRate != null)
                    {
                        CalculateGrossPrice();
                    }
                }
            }
        }

        public decimal GrossTotalPrice
        {
            get { return _grossTotalPrice; }
            set { SetProperty(ref _grossTotalPrice, value); }
        }

        /// <summary>
        /// Neither LoadFromModel nor SaveToModel touches this, so it stays null until assigned from
        /// outside. Assigning it does not recompute GrossTotalPrice; NetTotalPrice has to be set
        /// again afterwards.
        /// </summary>
        public ValueAddedTaxDTO VatRate
        {
            get { return _vatRate; }
            set { SetProperty(ref _vatRate, value); }
        }

        public int? EmployeeI3D
        {
            get { return _employeeI3D; }
            set { SetProperty(ref _employeeI3D, value); }
        }

        public AccountContractViewModel(AccountContractDTO accountContractDTO)
        {
            // The DTO is stored before LoadFromModel runs, because every load step reads through
            // this property.
            this.AccountContractDTO = accountContractDTO;
            LoadFromModel();
        }

        /// <summary>
        /// loads the properties of the dto
        /// </summary>
        private void LoadFromModel()
        {
            // A DTO whose I3D is zero or below counts as new and gets the current time. Date must
            // be set before Prolongation and the final SetReminderDate, which both compute from
            // it.
            this.Date = (AccountContractDTO.I3D > 0) ? AccountContractDTO.Date : System.DateTime.Now;
            this.CreatedDate = AccountContractDTO.CreatedDate;
            this.ChangedDate = AccountContractDTO.ChangedDate;
            // This loaded value is replaced later in the load whenever the DTO's Prolongation is
            // above zero.
            this.ReminderDate = AccountContractDTO.ReminderDate;
            this.ContractTermination = AccountContractDTO.ContractTermination;
            // Duration and DurationKind are still null on construction, so the SetFinishDate call
            // this setter triggers does nothing yet.
            this.ContractBegin = AccountContractDTO.ContractBegin;
            this.ContractEnd = AccountContractDTO.ContractEnd;
            // FinishDate and ContractEnd come from the DTO here. The Duration assignment below
            // recalculates both when Duration is above zero and DurationKind is 0, 1 or 2, and the
            // stored values are then replaced.
            this.FinishDate = AccountContractDTO.FinishDate;
            this.BranchI3D = AccountContractDTO.BranchI3D;
            this.AccountI3D = AccountContractDTO.AccountI3D;
            this.IsClosed = AccountContractDTO.IsClosed;
            this.DurationKind = AccountContractDTO.DurationKind;
            this.DurationTime = AccountContractDTO.DurationTime;
            this.TerminationDeadlineKind1 = AccountContractDTO.TerminationDeadlineKind1;
            this.TerminationDeadlineKind2 = AccountContractDTO.TerminationDeadlineKind2;
            this.TerminationDeadlineDuration1 = AccountContractDTO.TerminationDeadlineDuration1;
            this.TerminationDeadlineDuration2 = AccountContractDTO.TerminationDeadlineDuration2;
            this.TerminationKind = AccountContractDTO.TerminationKind;
            // This is the last of the inputs SetFinishDate needs. Its recalculation is the one
            // that takes effect during loading.
            this.Duration = AccountContractDTO.Duration;
            this.CurrencyI3D = AccountContractDTO.CurrencyI3D;

            this.DirectoryI3D = AccountContractDTO.DirectoryI3D;
            this.AccountContractKindI3D = AccountContractDTO.AccountContractKindI3D;
            this.Prolongation = AccountContractDTO.Prolongation;
            this.AutomatedProlongation = AccountContractDTO.AutomatedProlongation;
            this.CurrencyFactor = AccountContractDTO.CurrencyFactor;
            this.ReferenceNumber = AccountContractDTO.ReferenceNumber;
            this.Name = AccountContractDTO.Name;
            this.AdditionalText = AccountContractDTO.AdditionalText;
            this.Phone = AccountContractDTO.Phone;
            this.Fax = AccountContractDTO.Fax;
            this.Email = AccountContractDTO.Email;
            this.CurrencyString = AccountContractDTO.CurrencyString;
            this.Information = AccountContractDTO.Information;
            this.TerminationReason = AccountContractDTO.TerminationReason;
            this.CreatedVersion = AccountContractDTO.CreatedVersion;
            this.ChangedVersion = AccountContractDTO.ChangedVersion;
            // VatRate is still null here, so no gross price is calculated, and the next line takes
            // GrossTotalPrice from the DTO as stored.
            this.NetTotalPrice = AccountContractDTO.NetTotalPrice;
            this.GrossTotalPrice = AccountContractDTO.GrossTotalPrice;
            this.EmployeeI3D = AccountContractDTO.EmployeeI3D;

            // Repeats the reminder calculation once everything is loaded. With a positive
            // Prolongation it gives the same result as the call the Prolongation setter already
            // made.
            SetReminderDate();
        }

        /// <summary>
        /// fills the properties of the dto with the values of this view model
        /// </summary>
        public void SaveToModel()
        {
            // A contract whose I3D is zero or below gets the current time rather than the shown
            // Date. ChangedDate is always stamped with the current time, while CreatedDate passes
            // through unchanged.
            this.AccountContractDTO.Date = (AccountContractDTO.I3D > 0) ? Date : System.DateTime.Now;
            this.AccountContractDTO.CreatedDate = CreatedDate;
            this.AccountContractDTO.ChangedDate = DateTime.Now;
            this.AccountContractDTO.ReminderDate = ReminderDate;
            this.AccountContractDTO.ContractTermination = ContractTermination;
            this.AccountContractDTO.ContractBegin = ContractBegin;
            this.AccountContractDTO.ContractEnd = ContractEnd;
            this.AccountContractDTO.FinishDate = FinishDate;
            this.AccountContractDTO.BranchI3D = BranchI3D;
            this.AccountContractDTO.AccountI3D = AccountI3D;
            this.AccountContractDTO.IsClosed = IsClosed;
            this.AccountContractDTO.DurationKind = DurationKind;
            this.AccountContractDTO.DurationTime = DurationTime;
            this.AccountContractDTO.TerminationDeadlineKind1 = TerminationDeadlineKind1;
            this.AccountContractDTO.TerminationDeadlineKind2 = TerminationDeadlineKind2;
            this.AccountContractDTO.TerminationDeadlineDuration1 = TerminationDeadlineDuration1;
            this.AccountContractDTO.TerminationDeadlineDuration2 = TerminationDeadlineDuration2;
            this.AccountContractDTO.TerminationKind = TerminationKind;
            this.AccountContractDTO.Duration = Duration;
            this.AccountContractDTO.CurrencyI3D = CurrencyI3D;

            this.AccountContractDTO.DirectoryI3D = DirectoryI3D;
            this.AccountContractDTO.AccountContractKindI3D = AccountContractKindI3D;
            this.AccountContractDTO.Prolongation = Prolongation;
            this.AccountContractDTO.AutomatedProlongation = AutomatedProlongation;
            this.AccountContractDTO.CurrencyFactor = CurrencyFactor;
            this.AccountContractDTO.ReferenceNumber = ReferenceNumber;
            this.AccountContractDTO.Name = Name;
            this.AccountContractDTO.AdditionalText = AdditionalText;
            this.AccountContractDTO.Phone = Phone;
            this.AccountContractDTO.Fax = Fax;
            this.AccountContractDTO.Email = Email;
            this.AccountContractDTO.CurrencyString = CurrencyString;
            this.AccountContractDTO.Information = Information;
            this.AccountContractDTO.TerminationReason = TerminationReason;
            this.AccountContractDTO.CreatedVersion = CreatedVersion;
            this.AccountContractDTO.ChangedVersion = ChangedVersion;
            this.AccountContractDTO.NetTotalPrice = NetTotalPrice;
            this.AccountContractDTO.GrossTotalPrice = GrossTotalPrice;
            this.AccountContractDTO.EmployeeI3D = EmployeeI3D;
        }

        private void SetFinishDate()
        {
            // Lifted comparisons on the nullable ints are false for null. A missing Duration or
            // DurationKind, or a Duration of zero or less, skips the whole calculation, which
            // keeps the casts below from meeting null.
            if (ContractBegin != null && Duration > 0 && DurationKind >= 0)
            {
                // Kind 0 counts days, 1 months and 2 years, the same mapping
                // IntToDurationConverter uses. For example, Duration 3 with kind 1 puts FinishDate
                // three calendar months after ContractBegin. A result past the DateTime range
                // makes the Add methods throw ArgumentOutOfRangeException.
                switch (DurationKind)
                {
                    case 0:
                        FinishDate = ContractBegin?.AddDays((double)Duration);
                        break;
                    case 1:
                        FinishDate = ContractBegin?.AddMonths((int)Duration);
                        break;
                    case 2:
                        FinishDate = ContractBegin?.AddYears((int)Duration);
                        break;
                }
                // After this, ContractEnd always mirrors FinishDate. For a kind above 2 the switch
                // leaves FinishDate unchanged, and that unchanged value is what gets copied.
                ContractEnd = FinishDate;
            }
        }

        private void SetReminderDate()
        {
            // Counts months from Date, not from ContractBegin or ContractEnd; for example,
            // Prolongation 2 puts ReminderDate two months after Date. Null, zero or negative
            // Prolongation keeps the current ReminderDate.
            if (Prolongation > 0)
                ReminderDate = Date.AddMonths((int)Prolongation);
        }

        private void CalculateGrossPrice()
        {
            // TaxRate is read as a percentage: a net 100 with a TaxRate of 19 gives 100 * 1.19 =
            // 119. The only caller checks VatRate for null first.
            GrossTotalPrice = NetTotalPrice * (1 + VatRate.TaxRate / 100m);
        }
    }
}
