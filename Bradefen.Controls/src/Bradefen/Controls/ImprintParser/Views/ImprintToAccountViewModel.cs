/*
 * Drives the creation of a customer account from data that the imprint parser extracted. The
 * constructor starts loading salutations and active countries, and the nested
 * ImprintParserViewModel is built only after both arrive, so the create command stays disabled
 * until then. Executing the command runs a fixed chain: user confirmation, a duplicate search by
 * email domain or client name, fetching a new customer account from the web service, filling it
 * from the parser fields, and saving it. Status and StatusMessage report each web step, and a
 * successful save remembers the name so the same client cannot be created twice in a row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Bradefen.Controls.ImprintParser.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ImprintParser.Views
{
    public class ImprintToAccountViewModel : BindableBase
    {
        /// <summary>
        /// Free-mail domains that say nothing about the company. When the selected email uses one
        /// of them, the duplicate check searches by client name instead. The text after the last
        /// '@' is compared exactly, so letter case must match as well.
        /// </summary>
        public static readonly string[] MAIL_DOMAINS_TO_IGNORE = new string[]
        {
            "web.de",
            "gmx.de",
            "gmx.com",
            "gmail.com",
            "yahoo.com",
            "protonmail.com",
            "outlook.com",
            "icloud.com"
        };

        public ImprintToAccountViewModel(IImprintParserConnector webService, IImprintParserDialogManager dialogManager)
        {
            // Starts empty so that any non-empty client name passes the repeat-creation check in
            // CanExecuteCreateNewAccount.
            _lastCreatedAccountName = "";
            _webServiceConnector = webService;
            _dialogManagerConnector = dialogManager;
            CreateNewAccount = new AsyncCommand(ExecuteCreateNewAccount, CanExecuteCreateNewAccount);

            // This call is not awaited, so ImprintParserViewModel stays null until both web calls
            // have completed.
            InitializeImprintParserViewModel();
        }

        public AsyncCommand CreateNewAccount { get; private set; }

        public ImprintParserViewModel ImprintParserViewModel
        {
            get { return _imprintParserViewModel; }
            set { SetProperty(ref _imprintParserViewModel, value, () => ImprintParserViewModel); }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set { SetProperty(ref _statusMessage, value, nameof(StatusMessage)); }
        }

        public ResultStatus Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, nameof(Status)); }
        }

        private async void InitializeImprintParserViewModel()
        {
            // Salutations are loaded before countries, and the Data of both results is passed to
            // the ImprintParserViewModel constructor.
            var contactSalutations = await _webServiceConnector.GetSalutations();
            var countries = await _webServiceConnector.GetActiveCountries();

            ImprintParserViewModel = new ImprintParserViewModel(contactSalutations.Data, countries.Data);
            // After each finished parse, HandleFinishedImprintParsingEvent resets the status
            // display.
            ImprintParserViewModel.FinishedImprintParsing += HandleFinishedImprintParsingEvent;
        }

        /// <summary>
        /// Allows creation only when the parser view model exists, client name, street name, street
        /// number, city and postcode are all non-empty, and the client name differs from the name
        /// of the last successful save. Country, salutation and contact names are not checked here.
        /// </summary>
        private bool CanExecuteCreateNewAccount()
        {
            if (ImprintParserViewModel == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(ImprintParserViewModel.ClientName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(ImprintParserViewModel.StreetName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(ImprintParserViewModel.StreetNumber))
            {
                return false;
            }

            if (string.IsNullOrEmpty(ImprintParserViewModel.CityName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(ImprintParserViewModel.CityPostcode))
            {
                return false;
            }

            //Create the same account that was already created is never neccessary
            if (string.Equals(ImprintParserViewModel.ClientName, _lastCreatedAccountName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each gate returns silently when it fails, and the account is saved only when the service
        /// returned an account in Data. Status and StatusMessage are set after the fetch and set
        /// again after the save.
        /// </summary>
        private async Task ExecuteCreateNewAccount()
        {
            bool readyForAccountCreation = ShowConfirmationDialog();
            if (!readyForAccountCreation)
            {
                return;
            }

            readyForAccountCreation = await CheckForDuplicateAccounts();
            if (!readyForAccountCreation)
            {
                return;
            }

            // The new customer account object comes from the service rather than being built
            // locally. SetDataForNewAccount then fills in its existing addresses and contacts or
            // adds new ones.
            var newAccountResult =
                await _webServiceConnector.GetNewAccount(null, Bradefen.Interfaces.Accounts.AccountTypeKind.Customer, false);
            DisplayStatusAfterGetNewAccount(newAccountResult);

            if ((newAccountResult.Data != null))
            {
                var newAccount = newAccountResult.Data;
                SetDataForNewAccount(newAccount);

                var savedAccountResult = await _webServiceConnector.SaveAccount(newAccount);
                DisplayStatusAfterSaveNewAccount(savedAccountResult);

                // Only a Successful save records the name, so a Warning or Failed result leaves
                // the command available for another attempt.
                if (savedAccountResult.Status == ResultStatus.Successful)
                {
                    _lastCreatedAccountName = newAccount.Name;
                }
            }
        }

        private bool ShowConfirmationDialog()
        {
            var answer = _dialogManagerConnector.ShowMessageBox("Neue Adresse anlegen",
                "Hinweis: Sie können die Daten nach dem Anlegen der neuen Adresse nicht mehr über dieses Tool anpassen." +
                System.Environment.NewLine + "Sind Sie sicher, dass Sie fortfahren wollen?", new[] { "Ja", "Abbrechen" });

            // The dialog answer counts as confirmation only when it equals the integer value of
            // ResultStatus.Successful, and any other value cancels.
            if (answer == (int)ResultStatus.Successful)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when creation may go on: no duplicates were found, or the user chose to
        /// create anyway after a duplicate warning, a failed search or a missing filter. The web
        /// search is skipped when the filter has neither an account name nor a search text.
        /// </summary>
        private async Task<bool> CheckForDuplicateAccounts()
        {
            AccountSearchFilter filter = SetDuplicateCheckFilter();

            if (string.IsNullOrWhiteSpace(filter.AccountName) && filter.SearchText == null)
            {
                var result = ShowFailedDuplicateCheckMessage(null, status: ResultStatus.Warning,
                    info: "Keine Filtermöglichkeiten (E-Mail Domäne oder Accountname).");
                if (result == (int)ResultStatus.Successful)
                {
                    return true;
                }

                return false;
            }

            var duplicateCheckResult = await _webServiceConnector.SearchAccountsThroughPaging(filter, 1, 20);

            // A null result is treated like a result whose status is not Successful, and the user
            // decides whether to continue.
            if (duplicateCheckResult == null || duplicateCheckResult.Status != ResultStatus.Successful)
            {
                var result = ShowFailedDuplicateCheckMessage(duplicateCheckResult);
                if (result == (int)ResultStatus.Successful)
                {
                    return true;
                }

                return false;
            }

            // A Data.Count of zero means no match, so creation proceeds without asking the user.
            if (duplicateCheckResult.Data.Count == 0)
            {
                return true;
            }


            // The dialog wording follows the filter that SetDuplicateCheckFilter chose: a non-null
            // SearchText means the email domain was searched.
            var filterDescription = filter.SearchText != null ? "der E-Mail Domäne" : "des Accountnamen";
            int duplicateFound = ShowDuplicateFoundMessage(duplicateCheckResult.Data, filterDescription);

            if (duplicateFound == (int)ResultStatus.Successful)
            {
                return true;
            }

            return false;
        }

        private AccountSearchFilter SetDuplicateCheckFilter()
        {
            var filter = new AccountSearchFilter();

            if (ImprintParserViewModel.SelectedEmail == null)
            {
                filter.AccountName = ImprintParserViewModel.SelectedClientName;
            }
            else
            {
                var emailDomain = ImprintParserViewModel.SelectedEmail.Split(new[] { '@' }).Last();
                if (MAIL_DOMAINS_TO_IGNORE.Contains(emailDomain))
                {
                    filter.AccountName = ImprintParserViewModel.SelectedClientName;
                }
                else
                {
                    // A blank domain leaves SearchText null, so CheckForDuplicateAccounts treats
                    // the filter as empty. This happens, for example, when the email ends in '@':
                    // the split then yields an empty last part.
                    filter.SearchText = string.IsNullOrWhiteSpace(emailDomain) ? null : "@" + emailDomain;
                }
            }

            return filter;
        }

        /// <summary>
        /// When no result object is given, the status and info parameters supply the reason line;
        /// otherwise the result's own status and message are shown. Returns the dialog answer,
        /// which callers compare with ResultStatus.Successful.
        /// </summary>
        private int ShowFailedDuplicateCheckMessage(Result duplicateCheckResult, ResultStatus status = ResultStatus.Failed,
            string info = "Unbekannter Fehler")
        {
            var duplicateCheckStatus = duplicateCheckResult == null ? status : duplicateCheckResult.Status;
            var duplicateCheckMessage = duplicateCheckResult == null ? info : duplicateCheckResult.Message;

            var messageBuilder = new StringBuilder();
            messageBuilder.AppendLine("Es konnte keine Prüfung auf doppelte Einträge für diese Adresse ausgeführt werden!");
            messageBuilder.AppendLine();
            // The status enum prints by name, so the line reads, for example, "Warning: " followed
            // by the message.
            messageBuilder.AppendLine(duplicateCheckStatus + ": " + duplicateCheckMessage);
            messageBuilder.AppendLine();
            messageBuilder.AppendLine("Wollen Sie die neue Adresse dennoch anlegen?");

            var menueAnswer = _dialogManagerConnector.ShowMessageBox("Keine Duplikatprüfung möglich",
                messageBuilder.ToString(), new[] { "Anlegen", "Abbrechen" });
            return menueAnswer;
        }

        private int ShowDuplicateFoundMessage(AccountSearchItemDTOPagingDTO duplicates, string filterDescription)
        {
            // Keeps the first entry for each AccountNumber so that an account matched through
            // several entries is listed once. For example, entries numbered 100, 100 and 205 give
            // two lines.
            var uniqueAccountContacts = duplicates.Result.GroupBy(a => a.AccountNumber).Select(group => group.First())
                .ToList();

            var messageBuilder = new StringBuilder();
            messageBuilder.AppendLine("Bei der Überprüfung " + filterDescription +
                                      " für die Adresse wurde bei folgenden Kunden ein ähnlicher Eintrag in der Datenbank gefunden:");
            messageBuilder.AppendLine();
            foreach (var account in uniqueAccountContacts)
            {
                messageBuilder.AppendLine(account.AccountName + " (" + account.AccountNumber + ")");
            }

            messageBuilder.AppendLine();
            messageBuilder.AppendLine("Wollen Sie die neue Adresse dennoch anlegen?");
            var menueAnswer =
                _dialogManagerConnector.ShowMessageBox("Warnung: Doppelter Eintrag", messageBuilder.ToString(),
                    new[] { "Anlegen", "Abbrechen" });
            return menueAnswer;
        }

        /// <summary>
        /// A Successful fetch clears the message instead of announcing success, and the save step
        /// that follows sets its own text when it runs.
        /// </summary>
        private void DisplayStatusAfterGetNewAccount(Result<AccountDTO> newAccountResult)
        {
            Status = newAccountResult.Status;
            switch (Status)
            {
                case ResultStatus.Warning:
                    StatusMessage = "Warnung beim Laden der Rohdaten: " + newAccountResult.Message;

                    break;

                case ResultStatus.Failed:
                    StatusMessage = "Fehler beim Laden der Rohdaten: " + newAccountResult.Message;

                    break;

                default:
                    StatusMessage = "";

                    break;
            }
        }

        /// <summary>
        /// Any status other than the three listed clears the message.
        /// </summary>
        private void DisplayStatusAfterSaveNewAccount(Result savedAccountResult)
        {
            Status = savedAccountResult.Status;
            switch (Status)
            {
                case ResultStatus.Successful:
                    StatusMessage = "Neue Adresse erfolgreich angelegt.";

                    break;

                case ResultStatus.Warning:
                    StatusMessage = "Warnung beim Anlegen der neuen Adresse: " + savedAccountResult.Message;

                    break;

                case ResultStatus.Failed:
                    StatusMessage = "Fehler beim Anlegen der neuen Adresse: " + savedAccountResult.Message;

                    break;

                default:
                    StatusMessage = "";

                    break;
            }
        }

        /// <summary>
        /// Address data is written first, and then name, email, phone, fax and website go on the
        /// account itself. The name comes from ClientName, which CanExecuteCreateNewAccount later
        /// compares with _lastCreatedAccountName.
        /// </summary>
        private void SetDataForNewAccount(AccountDTO newAccount)
        {
            SetAddressData(newAccount);

            newAccount.Name = ImprintParserViewModel.ClientName;
            newAccount.Email = ImprintParserViewModel.SelectedEmail;
            newAccount.Phone = ImprintParserViewModel.SelectedPhone;
            newAccount.Fax = ImprintParserViewModel.SelectedFax;
            newAccount.WebSite = ImprintParserViewModel.SelectedWebsite;
        }

        /// <summary>
        /// Fills the first address of the account and creates the list and the address when the
        /// account has none. An existing first address is therefore overwritten rather than a
        /// second one being added.
        /// </summary>
        private void SetAddressData(AccountDTO newAccount)
        {
            if (newAccount.Addresses == null)
            {
                newAccount.Addresses = new List<AccountAddressDTO>();
            }

            AccountAddressDTO accountAddress = newAccount.Addresses.FirstOrDefault();

            if (accountAddress == null)
            {
                accountAddress = new AccountAddressDTO();
                newAccount.Addresses.Add(accountAddress);
            }

            // Street name and number are joined by one space, so "Hauptstraße" and "12" give
            // "Hauptstraße 12".
            accountAddress.Street = string.Format("{0} {1}", ImprintParserViewModel.StreetName, ImprintParserViewModel.StreetNumber);
            accountAddress.Zip = ImprintParserViewModel.CityPostcode;
            accountAddress.City = ImprintParserViewModel.CityName;
            // Country, language and currency ids are all taken from the selected country's I3D,
            // and Country is dereferenced here without a null check, so it must be set.
            accountAddress.CountryI3D = ImprintParserViewModel.Country.I3D;
            accountAddress.LanguageI3D = ImprintParserViewModel.Country.I3D;
            accountAddress.CurrencyI3D = ImprintParserViewModel.Country.I3D;

            SetContactData(accountAddress);
        }

        private void SetContactData(AccountAddressDTO accountAddress)
        {
            // A contact is written only when both first and last name are present; otherwise the
            // address keeps whatever contacts the fetched account carried.
            if (!string.IsNullOrEmpty(ImprintParserViewModel.Firstname)
                  && !string.IsNullOrEmpty(ImprintParserViewModel.Lastname))
            {

                if (accountAddress.Contacts == null)
                {
                    accountAddress.Contacts = new List<AccountAddressContactDTO>();
                }

                AccountAddressContactDTO accountAddressContact = accountAddress.Contacts.FirstOrDefault();

                if (accountAddressContact == null)
                {
                    accountAddressContact = new AccountAddressContactDTO();
                    accountAddress.Contacts.Add(accountAddressContact);
                }

                // A missing salutation is sent as -1.
                accountAddressContact.SalutationI3D = ImprintParserViewModel.Salutation == null ? -1 : ImprintParserViewModel.Salutation.I3D;
                accountAddressContact.Firstname = ImprintParserViewModel.Firstname;
                accountAddressContact.Lastname = ImprintParserViewModel.Lastname;
                accountAddressContact.Email1 = ImprintParserViewModel.SelectedEmail;
                accountAddressContact.Phone1 = ImprintParserViewModel.SelectedPhone;
                accountAddressContact.Fax1 = ImprintParserViewModel.SelectedFax;
            }


        }
        /// <summary>
        /// After each finished parse, sets the status to Successful and clears any earlier message,
        /// so the outcome of a previous creation attempt does not stay on screen.
        /// </summary>
        private void HandleFinishedImprintParsingEvent(object sender, System.EventArgs e)
        {
            Status = ResultStatus.Successful;
            StatusMessage = "";
        }

        private IImprintParserConnector _webServiceConnector;
        private IImprintParserDialogManager _dialogManagerConnector;
        /// <summary>
        /// Name of the last successfully saved account, used to disable the command for that same
        /// client name.
        /// </summary>
        private string _lastCreatedAccountName;

        private ImprintParserViewModel _imprintParserViewModel;
        private ResultStatus _status;
        private string _statusMessage;

    }
}
