/*
 * Shows a dialog that links one Bitdefender company to a customer account by choosing an install
 * package and a matched account, then registers that pairing. InitializeAsync must run first: it
 * clears both lists, loads the packages for the company's Id and then searches active customer
 * accounts by the company's Name, preselecting where the choice is clear. ConfirmCommand can run
 * only when both a package and an account are selected; on success it registers the customer and
 * closes with true, while cancel closes with false. The view class only loads its XAML.
 */
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company
{
    /// <summary>
    /// Interaction logic for BDImportCompanyInstallLinksView.xaml
    /// </summary>
    public partial class BDImportCompanyInstallLinksView : UserControl
    {
        public BDImportCompanyInstallLinksView()
        {
            InitializeComponent();
        }
    }

    public class BDImportCompanyInstallLinksViewModel : Caliburn.Micro.Screen
    {
        #region Fields

        private readonly IBitdefenderService _bitdefender;
        private readonly ICustomerService _customerService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Company the dialog works on; set by InitializeAsync and read by both loaders for its Id
        /// and Name.
        /// </summary>
        private DocuBoard.WPF.Views.Antivirus.Bitdefender.Models.BitdefenderCompany _bdCompany;
        private BitdefenderInstallationPackages _selectedInstallPackage;
        private BitdefenderAccountSearchItemDTO _selectedMatchedAccount;

        #endregion Fields
        #region Properties

        public ObservableCollection<BitdefenderInstallationPackages> InstallPackages { get; } = new ObservableCollection<BitdefenderInstallationPackages>();
        public List<BitdefenderAccountSearchItemDTO> MatchedAccounts { get; set; } = new List<BitdefenderAccountSearchItemDTO>();

        #endregion Properties

        #region Constructors

        public BDImportCompanyInstallLinksViewModel(IMessageManager messageManager, IBitdefenderService bitdefender, ICustomerService customerService)
        {
            _messageManager = messageManager;
            _bitdefender = bitdefender;
            _customerService = customerService;

            InitCommands();
        }

        #endregion Constructors

        #region Methods

        public ICommand ConfirmCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Can-execute test of ConfirmCommand; ConfirmImplementation reads members of both
        /// selections, so it must not run while either is null.
        /// </summary>
        public bool CanConfirm => SelectedInstallPackage != null && SelectedMatchedAccount != null;

        public BitdefenderInstallationPackages SelectedInstallPackage
        {
            get => _selectedInstallPackage;
            set
            {
                if (_selectedInstallPackage != value)
                {
                    _selectedInstallPackage = value;
                    NotifyOfPropertyChange(() => SelectedInstallPackage);
                }
            }
        }

        public BitdefenderAccountSearchItemDTO SelectedMatchedAccount
        {
            get => _selectedMatchedAccount;
            set
            {
                if (_selectedMatchedAccount != value)
                {
                    _selectedMatchedAccount = value;
                    NotifyOfPropertyChange(() => SelectedMatchedAccount);
                }
            }
        }

        public DocuBoard.WPF.Views.Antivirus.Bitdefender.Models.BitdefenderCompany BDCompany
        {
            get => _bdCompany;
            set
            {
                if (_bdCompany != value)
                {
                    _bdCompany = value;
                    NotifyOfPropertyChange(() => BDCompany);
                }
            }
        }

        /// <summary>
        /// Called from the constructor so both commands exist before the view binds to them.
        /// </summary>
        public void InitCommands()
        {
            ConfirmCommand = new DevExpress.Mvvm.AsyncCommand(ConfirmImplementation, () => CanConfirm);
            CancelCommand = new DelegateCommand(Close);
        }

        public async Task InitializeAsync(DocuBoard.WPF.Views.Antivirus.Bitdefender.Models.BitdefenderCompany company)
        {
            DisplayName = Translation.BDImportCompanyInstallLinksWindowTitle;
            // Assigns the backing field directly, so no BDCompany change notification is raised
            // here.
            _bdCompany = company;

            // Clearing first lets the same instance be initialised again without mixing in results
            // from an earlier company.
            InstallPackages.Clear();
            MatchedAccounts.Clear();

            // Without a company there is nothing to load: the error is shown and the screen closes
            // with a false result before any service call.
            if (_bdCompany == null)
            {
                _messageManager.ShowError(Translation.BDImportCompanyErrorNoCompanies, Translation.BDMessageManagerErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                await TryCloseAsync(false);
                return;
            }

            // Packages load before accounts; a failed package load only shows an error and the
            // account search still runs.
            await GetInstallPackages();

            await LoadMatchingAccounts(_bdCompany.Name);
        }

        private async Task GetInstallPackages()
        {
            var result = await _bitdefender.GetInstallationPackagesFromBitdefender(_bdCompany.Id);

            // A null or empty reply leaves InstallPackages empty, so no package can be selected
            // and CanConfirm stays false.
            if (Castle.Core.Internal.CollectionExtensions.IsNullOrEmpty(result))
            {
                _messageManager.ShowError(Translation.BDImportCompanyErrorNoInstallPackage, Translation.BDMessageManagerErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            foreach (var packageItem in result)
            {
                var package = new BitdefenderInstallationPackages
                {
                    Id = packageItem.Id,
                    PackageName = packageItem.Name
                };

                InstallPackages.Add(package);
            }

            // Preselects the first package: with three returned packages the first is chosen, and
            // the user may change it.
            if (InstallPackages.Any())
            {
                SelectedInstallPackage = InstallPackages.FirstOrDefault();
            }
        }

        private async Task ConfirmImplementation()
        {
            // CustomerId here is the Bitdefender company Id copied into every matched account;
            // CustomerNumber comes from the chosen account.
            var company = await _bitdefender.RegisterCustomerFromGravityZone(SelectedMatchedAccount.CustomerId, SelectedMatchedAccount.CustomerNumber, SelectedInstallPackage.PackageName, SelectedInstallPackage.Id);

            // A null reply keeps the dialog open after the error, so the user can retry or cancel.
            if (company == null)
            {
                _messageManager.ShowError(Translation.BDImportNoCreatedCompanies, Translation.BDMessageManagerErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            await TryCloseAsync(true);
        }

        private async Task<List<BitdefenderAccountSearchItemDTO>> LoadMatchingAccounts(string accountName)
        {
            // Searches only active customer accounts filtered by the company name; page 1 with
            // int.MaxValue entries per page asks for all hits in a single page.
            var result = await _customerService.SearchAccountsThroughPaging(new Bradefen.Host.RestRequests.SearchAccountsThroughPagingRequest()
            {
                Filter = new Bradefen.Interfaces.Accounts.AccountSearchFilter()
                {
                    AccountName = accountName,
                    IsActive = true,
                    AccountType = Bradefen.Interfaces.Accounts.AccountType.Customer
                },
                Page = 1,
                EntriesPerPage = int.MaxValue
            });

            // Each hit keeps its own name and number but gets the same CustomerId, the Id of the
            // current Bitdefender company.
            var matchingAccount = result.Data.Result.Select(dto => new BitdefenderAccountSearchItemDTO()
            {
                AccountName = dto.AccountName,
                CustomerNumber = dto.CustomerNumber.Value,
                CustomerId = _bdCompany.Id
            }).ToList();

            foreach (var account in matchingAccount)
            {
                MatchedAccounts.Add(account);
            }

            // No hit means no account to pick; the message names the company and points to
            // creating an account or entering the Bitdefender ID by hand.
            if (!MatchedAccounts.Any())
            {
                _messageManager.ShowError($" Es wurden keine passenden Konten für die Firma '{_bdCompany.Name}' gefunden." +
                    $" Bitte erstellen Sie ein passendes Konto oder legen Sie auf der Konto-Detailansicht die Bitdefender ID manuell an", Translation.BDMessageManagerErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Only a single hit is preselected: one hit is chosen at once, while two or more leave
            // the choice to the user.
            if (MatchedAccounts.Count == 1)
            {
                SelectedMatchedAccount = MatchedAccounts.FirstOrDefault();
            }

            return matchingAccount;
        }

        /// <summary>
        /// Backs CancelCommand and closes the screen with a false result.
        /// </summary>
        private void Close()
        {
            TryCloseAsync(false);
        }

        #endregion Methods
    }

    /// <summary>
    /// Selectable install package, built from each entry of the Bitdefender package reply; both Id
    /// and PackageName are passed to the registration call.
    /// </summary>
    public class BitdefenderInstallationPackages
    {
        public string Id { get; set; }
        public string PackageName { get; set; }
    }

    public class BitdefenderAccountSearchItemDTO
    {

        public string AccountName { get; set; }
        public int CustomerNumber { get; set; }
        public string CustomerId { get; set; }

        /// <summary>
        /// Text for the account choice, e.g. CustomerNumber 42 and AccountName Nord give "42 -
        /// Nord".
        /// </summary>
        public string DisplayText => $"{CustomerNumber} - {AccountName}";
    }
}
