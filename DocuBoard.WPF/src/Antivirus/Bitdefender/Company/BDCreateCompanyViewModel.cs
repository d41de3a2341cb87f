/*
 * Drives a four-step wizard that registers either the current partner or a customer company with
 * Bitdefender. The caller must call InitializeWith before DoInitialize runs. Bound setters write
 * their values into the shared CreateCompanyParams, and through SetCheck they revalidate the
 * current step; the resulting CurrentStepReady gates EnterNextStep. SaveCompany revalidates every
 * step, completes the params with the subscription and contact data, and then calls partner or
 * customer registration depending on CreationMode. The licence packages are added in the fixed
 * order S, M, L, XL, and UpdatePackageDetails relies on those positions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Validation;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Zenvirix.MVVM.Util.Interfaces;
using GarteRex.Common;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Wizard state is spread over regions. CurrentStep runs from 1 to 4, CreationMode picks the
    /// registration path, and CreateCompanyParams is the single request object that the setters
    /// fill and ParamsValidator reads.
    /// </summary>
    public class BDCreateCompanyViewModel : RiverViewModel
    {
        #region Properties – Authentication

        /// <summary>
        /// Set to 7 in InitializeAuthentication. It uses plain Set, so changing it does not
        /// revalidate the step.
        /// </summary>
        private int _skip2FaPeriod;
        public int Skip2FAPeriod
        {
            get => _skip2FaPeriod;
            set => Set(ref _skip2FaPeriod, value);
        }

        private bool _passwordExpiryEnabled;
        public bool PasswordExpiryEnabled
        {
            get => _passwordExpiryEnabled;
            set => Set(ref _passwordExpiryEnabled, value);
        }

        private bool _lockAfterFailedAttempts;
        public bool LockAfterFailedAttempts
        {
            get => _lockAfterFailedAttempts;
            set => Set(ref _lockAfterFailedAttempts, value);
        }

        #endregion

        #region Methods – Authentication

        /// <summary>
        /// All three setters use plain Set, so these defaults trigger no step validation.
        /// ValidateAuthenticationStep returns true regardless of them.
        /// </summary>
        private void InitializeAuthentication()
        {
            Skip2FAPeriod = 7;
            PasswordExpiryEnabled = false;
            LockAfterFailedAttempts = false;
        }

        #endregion

        #region Commands

        private ICommand _enterNextStepCommand;
        public ICommand EnterNextStepCommand
        {
            get => _enterNextStepCommand;
            private set => Set(ref _enterNextStepCommand, value);
        }

        private ICommand _enterPreviousStepCommand;
        public ICommand EnterPreviousStepCommand
        {
            get => _enterPreviousStepCommand;
            private set => Set(ref _enterPreviousStepCommand, value);
        }

        private ICommand _saveCompanyCommand;
        public ICommand SaveCompanyCommand
        {
            get => _saveCompanyCommand;
            private set => Set(ref _saveCompanyCommand, value);
        }

        private ICommand _selectPackageCommand;
        public ICommand SelectPackageCommand
        {
            get => _selectPackageCommand;
            private set => Set(ref _selectPackageCommand, value);
        }

        private ICommand _importNameCommand;
        public ICommand ImportNameCommand
        {
            get => _importNameCommand;
            set => Set(ref _importNameCommand, value);
        }

        #endregion

        #region Methods – Commands

        /// <summary>
        /// Runs last in InitializeComponents. SaveCompany is wrapped in an AsyncCommand because it
        /// awaits the registration calls, and SelectPackageCommand receives the package enum as its
        /// command parameter.
        /// </summary>
        private void InitializeCommands()
        {
            EnterNextStepCommand = new DelegateCommand(EnterNextStep);
            EnterPreviousStepCommand = new DelegateCommand(EnterPreviousStep);
            SaveCompanyCommand = new AsyncCommand(SaveCompany);
            SelectPackageCommand = new DelegateCommand<BitdefenderLicensePackageType>(OnSelectPackage);
            ImportNameCommand = new DelegateCommand(ImportName);
        }

        private void ImportName()
        {
        }

        /// <summary>
        /// Starts from the params the setters have filled. CanBeManagedByAbove is forced to true at
        /// this point whatever PartnerCanManageSecurity holds. The contact person is attached only
        /// when ContactPersonEdited is set, and the subscription only when a licence option is
        /// chosen.
        /// </summary>
        private CreateCompanyParams BuildCompanyParams()
        {
            var baseParams = CreateCompanyParams;
            baseParams.CanBeManagedByAbove = true;
            if (ContactPersonEdited) baseParams.ContactPerson = BuildContactPerson();
            if (SelectedLicenseOption != null) baseParams.LicenseSubscription = BuildLicenseSubscription();
            return baseParams;
        }

        /// <summary>
        /// Returns true only after a successful customer registration. Failed validation shows a
        /// message and returns false without calling the service. Any exception from building the
        /// params or from the service is shown with its message and ends in false.
        /// </summary>
        private async Task<bool> SaveCompany()
        {
            if (!ValidateAllSteps())
            {
                MessageManager.Show(LocalizedStrings.BitdefenderFieldsInvalid, LocalizedStrings.Error);
                return false;
            }

            try
            {
                var baseParams = BuildCompanyParams();
                if (CreationMode == BitdefenderCompanyType.Partner)
                {
                    // CompanyName already wrote the unprefixed name into the params, so the prefix
                    // is applied here, just before the partner call.
                    baseParams.Name = LocalizedStrings.BitdefenderCompanyPrefix + CompanyName;
                    if (baseParams.LicenseSubscription != null)
                    {
                        // The HD and HDR additional models are added only when a subscription was
                        // built, which requires SelectedLicenseOption to be non-null.
                        baseParams.LicenseSubscription.AdditionalProtectionModels =
                        [
                            ProtectionModels.HD,
                            ProtectionModels.HDR
                        ];
                    }

                    // Replaces whatever country code SelectedCountry wrote with the localized
                    // country value.
                    baseParams.Country = LocalizedStrings.BitdefenderCompanyCountry;
                    // The property pattern matches only a non-null result, so a null response
                    // shows no message.
                    if (await _bitdefender.RegisterCurrentPartner(baseParams) is { } result)
                    {
                        MessageManager.Show(LocalizedStrings.BitdefenderPartnerRegistered, LocalizedStrings.Error);
                    }
                }
                else
                {
                    // Registers under the selected customer's I3D. If no customer is selected,
                    // accessing I3D throws, and the catch below reports that failure.
                    if (await _bitdefender.RegisterCustomerForPartner(SelectedCustomer.I3D, baseParams) is { } result)
                    {
                        // The dialog is closed with true before the method returns true.
                        await TryCloseAsync(true);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageManager.ShowError(LocalizedStrings.BitdefenderCompanySaveError + e.Message);
            }

            return false;
        }

        #endregion

        #region Methods – Validation

        /// <summary>
        /// Refreshes _validationState from the current params first. The &amp;&amp; chain
        /// short-circuits, so the later steps are evaluated only while the earlier ones pass.
        /// </summary>
        private bool ValidateAllSteps()
        {
            _validationState = ParamsValidator.Validate(CreateCompanyParams);
            return ValidateCompanyDetailsStep(_validationState.Errors) &&
                   ValidateAuthenticationStep() &&
                   ValidateLicensingStep();
        }

        /// <summary>
        /// The setter calls UpdatePackageDetails only when the value changes. The explicit call
        /// here also covers clicking the package that is already selected.
        /// </summary>
        private void OnSelectPackage(BitdefenderLicensePackageType packageType)
        {
            SelectedLicenseOption = packageType;
            UpdatePackageDetails();
        }

        #endregion

        #region Enum Properties

        private BitdefenderCompanyType _creationMode;

        /// <summary>
        /// Kept private; each write also refreshes IsPartnerSignUp, so the bound flag cannot drift
        /// from the mode.
        /// </summary>
        private BitdefenderCompanyType CreationMode
        {
            get => _creationMode;
            set
            {
                Set(ref _creationMode, value);
                IsPartnerSignUp = _creationMode == BitdefenderCompanyType.Partner;
            }
        }

        /// <summary>
        /// Set only by InitializeWith; DoInitialize refuses to run while it is false.
        /// </summary>
        private bool CanInitialize { get; set; }

        #endregion

        #region Properties

        private BitdefenderCompany CurrentPartner { get; set; }

        /// <summary>
        /// The one request object for the wizard: property setters write into it, validation reads
        /// it and BuildCompanyParams completes it.
        /// </summary>
        public CreateCompanyParams CreateCompanyParams { get; }

        public ObservableCollection<CountryDTO> Countries { get; }

        #endregion

        #region Company Details

        private string _companyName;
        private BitdefenderCompanyType _companyType;
        private CountryDTO _selectedCountry;
        private BitdefenderIndustryType? _selectedIndustry;
        private string _address;
        private string _phone;
        private bool _partnerCanManageSecurity;
        /// <summary>
        /// Starts true; both InitializePartnerLogic and InitializeCustomerLogic set it to true
        /// again.
        /// </summary>
        private bool _managesEndpointSecurity = true;
        private bool _contactPersonEdited;
        private bool _requiresAccount;

        public bool RequiresAccount
        {
            get => _requiresAccount;
            set => Set(ref _requiresAccount, value);
        }

        /// <summary>
        /// Getter-only and always true.
        /// </summary>
        public bool Enforce2FA { get; } = true;

        public string CompanyName
        {
            get => _companyName;
            // Writes Name into the params and revalidates the current step, but only when the
            // value actually changes.
            set => SetCheck(ref _companyName, value, s => CreateCompanyParams.Name = s);
        }

        public BitdefenderCompanyType CompanyType
        {
            get => _companyType;
            set => SetCheck(ref _companyType, value, v => CreateCompanyParams.Type = v);
        }

        public CountryDTO SelectedCountry
        {
            get => _selectedCountry;
            // Only the country code is copied into the params, not the DTO.
            set => SetCheck(ref _selectedCountry, value, v => CreateCompanyParams.Country = v.CountryCode);
        }

        public BitdefenderIndustryType? SelectedIndustry
        {
            get => _selectedIndustry;
            // The params take the non-nullable enum value, so the nullable wrapper is unwrapped
            // with Value.
            set => SetCheck(ref _selectedIndustry, value, v => CreateCompanyParams.Industry = v!.Value);
        }

        public string AccountName
        {
            get => _accountName;
            set => SetCheck(ref _accountName, value, v => CreateCompanyParams.AccountFullName = v);
        }

        public string AccountMail
        {
            get => _accountMail;
            set => SetCheck(ref _accountMail, value, v => CreateCompanyParams.AccountEmail = v);
        }

        /// <summary>
        /// Address and Phone use plain Set, so they neither reach CreateCompanyParams nor trigger
        /// validation.
        /// </summary>
        public string Address
        {
            get => _address;
            set => Set(ref _address, value);
        }

        public string Phone
        {
            get => _phone;
            set => Set(ref _phone, value);
        }

        public bool ManagesEndpointSecurity
        {
            get => _managesEndpointSecurity;
            set => Set(ref _managesEndpointSecurity, value);
        }

        /// <summary>
        /// When the value changes, the params flag follows it and RequiresAccount is set to its
        /// inverse. For example, true gives RequiresAccount = false.
        /// </summary>
        public bool PartnerCanManageSecurity
        {
            get => _partnerCanManageSecurity;
            set => SetCheck(ref _partnerCanManageSecurity, value, v =>
            {
                CreateCompanyParams.CanBeManagedByAbove = v;
                RequiresAccount = !v;
            });
        }

        /// <summary>
        /// Gates both BuildCompanyParams and BuildContactPerson; when it is false, no contact
        /// person is attached.
        /// </summary>
        public bool ContactPersonEdited
        {
            get => _contactPersonEdited;
            set => Set(ref _contactPersonEdited, value);
        }

        /// <summary>
        /// Runs from the constructor through SetCheck, so it also revalidates step 1.
        /// </summary>
        private void InitializeCompanyDetails()
        {
            SelectedIndustry = BitdefenderIndustryType.Other_Industry;
        }

        /// <summary>
        /// Returns null while ContactPersonEdited is false. BuildCompanyParams reaches it only when
        /// the flag is true.
        /// </summary>
        private ContactPersonDetails BuildContactPerson()
        {
            if (!ContactPersonEdited)
                return null;

            return new ContactPersonDetails
            {
                FullName = null,
                Email = null,
                PhoneNumber = null,
                CompanyRole = null
            };
        }

        #endregion

        #region Licensing

        /// <summary>
        /// A null value means no licence package is chosen, which fails the licensing step in
        /// customer mode.
        /// </summary>
        private BitdefenderLicensePackageType? _selectedLicenseOption;
        private int _endpointCount;
        private decimal _totalPrice;
        /// <summary>
        /// Created at field initialization so that PopulatePackages can add to it during the
        /// constructor.
        /// </summary>
        private ObservableCollection<PackageService> _availablePackages = new ObservableCollection<PackageService>();
        private PackageService _selectedPackage;
        private bool _hasMdrAvailable;

        /// <summary>
        /// When the value changes, SetCheck revalidates the current step and SelectedPackage is
        /// then synced to the matching package.
        /// </summary>
        public BitdefenderLicensePackageType? SelectedLicenseOption
        {
            get => _selectedLicenseOption;

            set
            {
                if (SetCheck(ref _selectedLicenseOption, value))
                {
                    UpdatePackageDetails();
                }
            }
        }

        /// <summary>
        /// Revalidates on change; in customer mode the licensing step accepts only values from 1 to
        /// 99999.
        /// </summary>
        public int EndpointCount
        {
            get => _endpointCount;
            set => SetCheck(ref _endpointCount, value);
        }

        public decimal TotalPrice
        {
            get => _totalPrice;
            private set => Set(ref _totalPrice, value);
        }

        public ObservableCollection<PackageService> AvailablePackages
        {
            get => _availablePackages;
            private set => Set(ref _availablePackages, value);
        }

        public PackageService SelectedPackage
        {
            get => _selectedPackage;
            set => Set(ref _selectedPackage, value);
        }

        public bool HasMDRAvailable
        {
            get => _hasMdrAvailable;
            set => Set(ref _hasMdrAvailable, value);
        }

        /// <summary>
        /// Lists the four options from Security_S to Security_XL, in the same order as the entries
        /// in AvailablePackages.
        /// </summary>
        public IReadOnlyCollection<BitdefenderLicensePackageType?> AvailableLicenseTypes { get; } =
        [
            BitdefenderLicensePackageType.Security_S,
            BitdefenderLicensePackageType.Security_M,
            BitdefenderLicensePackageType.Security_L,
            BitdefenderLicensePackageType.Security_XL
        ];

        private bool _securitySSelected;
        private bool _securityMSelected;
        private bool _securityLSelected;
        private bool _securityXlSelected;
        private bool _noSecuritySelected;

        /// <summary>
        /// Setting this to true clears all four package flags and nulls SelectedLicenseOption.
        /// Setting it to false does nothing more.
        /// </summary>
        public bool NoSecuritySelected
        {
            get => _noSecuritySelected;
            set
            {
                if (Set(ref _noSecuritySelected, value) && value)
                {
                    SecurityLSelected = SecurityXLSelected = false;
                    SecuritySSelected = SecurityMSelected = false;
                    SelectedLicenseOption = null;
                }
            }
        }

        public bool SecuritySSelected
        {
            get => _securitySSelected;
            set
            {
                if (Set(ref _securitySSelected, value) && value)
                {
                    SecurityMSelected = SecurityXLSelected = false;
                    SecurityLSelected = false;
                    NoSecuritySelected = false;
                }
            }
        }

        public bool SecurityMSelected
        {
            get => _securityMSelected;
            set
            {
                if (Set(ref _securityMSelected, value) && value)
                {
                    SecurityLSelected = SecurityXLSelected = false;
                    SecuritySSelected = false;
                    NoSecuritySelected = false;
                }
            }
        }

        public bool SecurityLSelected
        {
            get => _securityLSelected;
            set
            {
                if (Set(ref _securityLSelected, value) && value)
                {
                    SecurityMSelected = SecurityXLSelected = false;
                    SecuritySSelected = false;
                    NoSecuritySelected = false;
                }
            }
        }

        public bool SecurityXLSelected
        {
            get => _securityXlSelected;
            set
            {
                if (Set(ref _securityXlSelected, value) && value)
                {
                    SecurityMSelected = SecurityLSelected = false;
                    SecuritySSelected = false;
                    NoSecuritySelected = false;
                }
            }
        }

        private void InitializeLicensing()
        {
            EndpointCount = 1;
            NoSecuritySelected = true;
            PopulatePackages();
        }

        /// <summary>
        /// Maps each option to its position in AvailablePackages: S is 0, M is 1, L is 2 and XL is
        /// 3. For example, Security_L selects the package at index 2, the MDR one. A null option
        /// leaves SelectedPackage unchanged, and any other enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdatePackageDetails()
        {
            switch (SelectedLicenseOption)
            {
                case null:
                    break;
                case BitdefenderLicensePackageType.Security_S:
                    SelectedPackage = AvailablePackages[0];
                    break;
                case BitdefenderLicensePackageType.Security_M:
                    SelectedPackage = AvailablePackages[1];
                    break;
                case BitdefenderLicensePackageType.Security_L:
                    SelectedPackage = AvailablePackages[2];
                    break;
                case BitdefenderLicensePackageType.Security_XL:
                    SelectedPackage = AvailablePackages[3];
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The add order fixes the indices that UpdatePackageDetails reads, so reordering these
        /// calls changes which package each option selects.
        /// </summary>
        private void PopulatePackages()
        {
            PopulateSecuritySPackage();
            PopulateSecurityMPackage();
            PopulateSecurityLPackage();
            PopulateSecurityXLPackage();
        }

        private void PopulateSecuritySPackage()
        {
            AvailablePackages.Add(new PackageService
            {
                Name = LocalizedStrings.SecurityPackage,
                Description = LocalizedStrings.SecurityPackageDescription,
                IsIncluded = true,
            });
        }

        private void PopulateSecurityMPackage()
        {
            AvailablePackages.Add(new PackageService
            {
                Name = LocalizedStrings.SecurityPlusPackage,
                Description = LocalizedStrings.SecurityPlusPackageDescription,
                IsIncluded = true,
            });
        }

        /// <summary>
        /// The L and XL packages are flagged RequiresMDR. HasMDRAvailable is set in DoInitialize
        /// only in customer mode, when the current company details carry MDR contact information.
        /// </summary>
        private void PopulateSecurityLPackage()
        {
            AvailablePackages.Add(new PackageService
            {
                Name = LocalizedStrings.SecurityMdrPackage,
                Description = LocalizedStrings.SecurityMdrPackageDescription,
                IsIncluded = true,
                RequiresMDR = true,
            });
        }

        private void PopulateSecurityXLPackage()
        {
            AvailablePackages.Add(new PackageService
            {
                Name = LocalizedStrings.SecurityMdrPlusPackage,
                Description = LocalizedStrings.SecurityMdrPlusPackageDescription,
                IsIncluded = true,
                RequiresMDR = true,
            });
        }

        /// <summary>
        /// Builds a monthly, full-product subscription and leaves the remaining fields null. The
        /// protection model follows the option: S gives HD, M gives HDR, L gives HDMDR and XL gives
        /// HDMDRXDR. A null option matches no case and leaves the model unset, but
        /// BuildCompanyParams only calls this method when an option is chosen.
        /// </summary>
        private LicenseSubscription BuildLicenseSubscription()
        {
            var license = new LicenseSubscription
            {
                Type = LicenseSubscriptionType.monthly,
                LicenseKey = null,
                ReservedSlots = null,
                EndSubscription = null,
                AutoRenewPeriod = null,
                ManageExchange = null,
                MinimumUsage = null,
                AssignedProductType = AssignedProductType.full,
                ManageIntegrityMonitoring = null,
                ImDataRetention = null,
                ManageEncryption = null,
                ManageRemoteEnginesScanning = null,
                ManageHyperDetect = null,
                ManageSandboxAnalyzer = null,
                ManagePatchManagement = null,
                ManageEventCorrelator = null,
                ManageEmailSecurity = null,
                ManageMobileSecurity = null,
                ManageContainerProtection = null,
                OwnUse = null,
                Resell = null,
                LicensedServices = null
            };

            switch (SelectedLicenseOption)
            {
                case BitdefenderLicensePackageType.Security_S:
                    license.AssignedProtectionModel = ProtectionModels.HD;
                    break;
                case BitdefenderLicensePackageType.Security_M:
                    license.AssignedProtectionModel = ProtectionModels.HDR;
                    break;
                case BitdefenderLicensePackageType.Security_L:
                    license.AssignedProtectionModel = ProtectionModels.HDMDR;
                    break;
                case BitdefenderLicensePackageType.Security_XL:
                    license.AssignedProtectionModel = ProtectionModels.HDMDRXDR;
                    break;
            }

            return license;
        }

        private bool _isPartnerSignUp;

        /// <summary>
        /// The public setter exists for binding, but each CreationMode write overwrites it.
        /// </summary>
        public bool IsPartnerSignUp
        {
            get => _isPartnerSignUp;
            set => Set(ref _isPartnerSignUp, value);
        }

        private ObservableCollection<CustomerPreviewDTO> _customers;

        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        private CustomerPreviewDTO _selectedCustomer;

        /// <summary>
        /// When the customer changes, its name flows into CompanyName and from there into the
        /// params, followed by revalidation. A null customer sets CompanyName to null.
        /// </summary>
        public CustomerPreviewDTO SelectedCustomer
        {
            get => _selectedCustomer;

            set
            {
                if (Set(ref _selectedCustomer, value))
                {
                    CompanyName = value?.Name;
                }
            }
        }

        /// <summary>
        /// The backing field starts false, so setting PartnerCanManageSecurity to true is a change.
        /// It therefore also sets RequiresAccount to false and writes CanBeManagedByAbove.
        /// </summary>
        private void InitializeCustomerLogic()
        {
            DisplayName = LocalizedStrings.BitdefenderPartnerMode + LocalizedStrings.BitdefenderAddCompany;
            ManagesEndpointSecurity = true;
            PartnerCanManageSecurity = true;
        }

        /// <summary>
        /// The loading flag is scoped to the using block. All customers are fetched with an empty
        /// search, Bitdefender is asked which of their I3Ds already have companies, and only the
        /// unmatched ones are added, sorted by name. For example, customers 5, 7 and 9, with 7
        /// already known, add 5 and 9. The collection is created only when null, so an existing one
        /// is appended to rather than cleared.
        /// </summary>
        private async Task LoadCustomers()
        {
            using (IsLoadingHelper.Set(b => IsLoading = b))
            {
                Customers ??= new ObservableCollection<CustomerPreviewDTO>();
                var allCustomers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
                var customers = allCustomers.Data;

                var filterQuery = new BitdefenderCompanyFilter
                {
                    CustomerI3Ds = new List<int>(customers.Select(c => c.I3D))
                };
                var bitdefenderCustomers = await _bitdefender.GetCustomers(filterQuery);
                var loadedBitdefenderCustomers = bitdefenderCustomers;
                foreach (var customer in customers
                             .Where(c => loadedBitdefenderCustomers.All(b => b.CustomerI3D != c.I3D))
                             .OrderBy(x => x.Name))
                {
                    Customers.Add(customer);
                }
            }
        }

        /// <summary>
        /// PartnerCanManageSecurity already starts false, so its setter sees no change and does not
        /// touch RequiresAccount. That is why RequiresAccount is set explicitly here.
        /// </summary>
        private void InitializePartnerLogic()
        {
            DisplayName = LocalizedStrings.BitdefenderPartnerMode + LocalizedStrings.BitdefenderRegisterPartner;
            ManagesEndpointSecurity = true;
            PartnerCanManageSecurity = false;
            RequiresAccount = true;
        }

        #endregion

        #region Wizard Steps

        private int _currentStep;
        private bool _currentStepReady;
        private bool _hasNextStep;
        private bool _hasPreviousStep;
        private bool _reviewConfirmed;

        /// <summary>
        /// Ranges from 1 to 4. Navigation flags are recomputed only when the value changes.
        /// </summary>
        public int CurrentStep
        {
            get => _currentStep;
            private set
            {
                if (Set(ref _currentStep, value))
                {
                    UpdateStepNavigation();
                }
            }
        }

        public bool CurrentStepReady
        {
            get => _currentStepReady;
            private set => Set(ref _currentStepReady, value);
        }

        public bool HasNextStep
        {
            get => _hasNextStep;
            private set => Set(ref _hasNextStep, value);
        }

        public bool HasPreviousStep
        {
            get => _hasPreviousStep;
            private set => Set(ref _hasPreviousStep, value);
        }

        public bool ReviewConfirmed
        {
            get => _reviewConfirmed;
            set => SetCheck(ref _reviewConfirmed, value);
        }

        /// <summary>
        /// Moves forward only when the current step is ready and not last. It then revalidates so
        /// that readiness reflects the new step. For example, going from 2 to 3 sets
        /// CurrentStepReady from ValidateLicensingStep.
        /// </summary>
        private void EnterNextStep()
        {
            if (!CurrentStepReady || !HasNextStep) return;

            CurrentStep = CurrentStep switch
            {
                1 => 2,
                2 => 3,
                3 => 4,
                _ => CurrentStep
            };

            ValidateCurrentStep();
        }

        /// <summary>
        /// Going back does not require the current step to be ready; readiness is recomputed for
        /// the earlier step.
        /// </summary>
        private void EnterPreviousStep()
        {
            if (!HasPreviousStep) return;

            CurrentStep = CurrentStep switch
            {
                2 => 1,
                3 => 2,
                4 => 3,
                _ => CurrentStep
            };

            ValidateCurrentStep();
        }

        /// <summary>
        /// Step 4 has no next step and step 1 has no previous step.
        /// </summary>
        private void UpdateStepNavigation()
        {
            HasNextStep = CurrentStep != 4;
            HasPreviousStep = CurrentStep != 1;
        }

        /// <summary>
        /// Revalidates the whole params object on every call, then applies the rule for the current
        /// step. Step 4 depends only on ReviewConfirmed, whose SetCheck setter re-runs this method
        /// when it is ticked.
        /// </summary>
        private void ValidateCurrentStep()
        {
            _validationState = ParamsValidator.Validate(CreateCompanyParams);
            CurrentStepReady = CurrentStep switch
            {
                1 => ValidateCompanyDetailsStep(_validationState.Errors),
                2 => ValidateAuthenticationStep(),
                3 => ValidateLicensingStep(),
                4 => ReviewConfirmed,
                _ => false
            };
        }

        #endregion

        #region Constructor

        private readonly IBitdefenderService _bitdefender;
        private readonly ICountryService _countryService;
        private readonly ICustomerService _customerService;
        /// <summary>
        /// Holds the most recent validator result; it is refreshed by both ValidateCurrentStep and
        /// ValidateAllSteps.
        /// </summary>
        private CreateCompanyValidationResult _validationState;

        /// <summary>
        /// The three services are guarded against null, and messageManager goes straight to the
        /// base class. InitializeComponents runs here, before InitializeWith, so the first
        /// validations see CreationMode at its default.
        /// </summary>
        public BDCreateCompanyViewModel(
            IMessageManager messageManager,
            ICountryService countryService,
            IBitdefenderService bitdefender,
            ICustomerService customerService)
            : base(messageManager)
        {
            Guard.NotNull(customerService);
            Guard.NotNull(countryService);
            Guard.NotNull(bitdefender);
            _customerService = customerService;
            _countryService = countryService;
            _bitdefender = bitdefender;

            Countries = new ObservableCollection<CountryDTO>();
            CreateCompanyParams = new CreateCompanyParams();

            InitializeComponents();
        }

        /// <summary>
        /// The step machine comes first so that CurrentStep is already 1 when the setters in the
        /// later initializers call ValidateCurrentStep. The commands are created last.
        /// </summary>
        private void InitializeComponents()
        {
            InitializeStepMachine();
            InitializeCompanyDetails();
            InitializeAuthentication();
            InitializeLicensing();
            InitializeCommands();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// False once the caller has hidden the switch between saving in Bitdefender and in the database.
        /// </summary>
        public bool ShowDBSwitch { get; private set; } = true;

        /// <summary>
        /// ShowDBSwitch is an auto-property without Set, so the change notification is raised by
        /// hand.
        /// </summary>
        internal void HideDBSwitch()
        {
            ShowDBSwitch = false;
            NotifyOfPropertyChange(nameof(ShowDBSwitch));
        }

        /// <summary>
        /// The chained assignment sets CompanyType, which writes Type into the params and
        /// revalidates, and then CreationMode, which updates IsPartnerSignUp. After that,
        /// DoInitialize is allowed to run.
        /// </summary>
        internal void InitializeWith(BitdefenderCompanyType type)
        {
            CreationMode = CompanyType = type;
            CanInitialize = true;
        }

        /// <summary>
        /// The CanInitialize check sits outside the try, so that exception propagates to the
        /// caller. Countries load in both modes; partner mode returns right after its setup.
        /// Customer mode also reads the MDR availability and loads the customers. Any failure
        /// inside the try, including an unknown mode, is shown as an error rather than rethrown.
        /// </summary>
        protected override async Task DoInitialize()
        {
            if (!CanInitialize)
                throw new InvalidOperationException(LocalizedStrings.BitdefenderMustBeInitialized);

            try
            {
                await LoadCountries();

                switch (CreationMode)
                {
                    case BitdefenderCompanyType.Partner:
                        InitializePartnerLogic();
                        return;

                    case BitdefenderCompanyType.Customer:
                        InitializeCustomerLogic();

                        var details = await _bitdefender.GetCurrentCompanyDetails();
                        if (details.MdrContactInformation != null)
                        {
                            HasMDRAvailable = true;
                        }

                        await LoadCustomers();
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception e)
            {
                MessageManager.ShowError(LocalizedStrings.BitdefenderDataLoadError + e.Message);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns whether Set reported a change. Only in that case does it run the optional action
        /// and then revalidate the current step, so repeated identical values cause no extra work.
        /// propertyName is forwarded to Set unchanged.
        /// </summary>
        private bool SetCheck<T>(ref T field, T value, Action<T> action = null, string propertyName = null)
        {
            var result = Set(ref field, value, propertyName);
            if (result)
            {
                action?.Invoke(value);
                ValidateCurrentStep();
            }

            return result;
        }

        /// <summary>
        /// An error result becomes an InvalidOperationException carrying its message, which
        /// DoInitialize reports. The collection is cleared and refilled rather than replaced, so
        /// bindings keep the same instance.
        /// </summary>
        private async Task LoadCountries()
        {
            var countriesResult = await _countryService.GetActiveCountries();

            if (countriesResult.IsError)
                throw new InvalidOperationException(countriesResult.Message);

            Countries.Clear();
            foreach (var country in countriesResult.Data) Countries.Add(country);
        }

        /// <summary>
        /// Does nothing; saving happens through SaveCompanyCommand instead.
        /// </summary>
        protected override Task Save() => Task.CompletedTask;

        #endregion

        #region Company Details

        private string _accountName;
        private string _accountMail;

        #endregion

        #region Validation

        /// <summary>
        /// Validates company details step including Bitdefender validation and basic validation
        /// </summary>
        private bool ValidateCompanyDetailsStep(CreateCompanyParamsVFlags flags)
        {
            // Check Bitdefender validation result
            if (flags == CreateCompanyParamsVFlags.None)
                return true;

            // Check for critical validation errors
            var hasMissingBaseInformation = (flags & CreateCompanyParamsVFlags.MissingBaseInformation) != 0;
            if (hasMissingBaseInformation)
                return false;

            var hasInvalidCompanyName = (flags & CreateCompanyParamsVFlags.InvalidCompanyName) != 0;

            if (hasInvalidCompanyName)
                return false;

            // Check for other validation errors
            var hasInvalidContactPerson = (flags & CreateCompanyParamsVFlags.InvalidContactPersonInformation) != 0;
            if (hasInvalidContactPerson)
                return false;
            // Flags other than the three checked above do not block the step. For example, a
            // result whose only bits lie outside MissingBaseInformation, InvalidCompanyName and
            // InvalidContactPersonInformation still returns true.
            return true;
        }

        private bool ValidateAuthenticationStep()
        {
            // Authentication settings are optional, so always valid
            return true;
        }

        /// <summary>
        /// In partner mode, licensing never blocks the wizard. A customer needs a chosen option and
        /// a count from 1 to 99999; for example, 0 or 100000 fails.
        /// </summary>
        private bool ValidateLicensingStep()
        {
            if (CreationMode == BitdefenderCompanyType.Partner)
            {
                return true;
            }

            return SelectedLicenseOption != null && EndpointCount > 0 && EndpointCount <= 99999;
        }

        #endregion

        #region  Step Machinery

        /// <summary>
        /// _currentStep starts at 0, so setting it to 1 counts as a change. Validation then fixes
        /// step 1's readiness from the still-empty params.
        /// </summary>
        private void InitializeStepMachine()
        {
            CurrentStep = 1;
            ValidateCurrentStep();
            UpdateStepNavigation();
        }

        #endregion
    }
}
