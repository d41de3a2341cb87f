/*
 * Builds a check report for one device and opens it as a mail draft. Initialize must run first: it
 * stores the check results, device name and extra attachment paths, loads the signed-in user's
 * address as sender and fills EmailList with the customer's adviser addresses. Either command then
 * builds an HTML subject and body, writes an .xlsx of every check's trend history to the temp
 * folder, saves a .msg file with all attachments under a random temp name, opens that file and
 * closes the screen. The two commands differ only in whether the ticked addresses become
 * recipients.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DevExpress.Spreadsheet;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    public sealed class SelectMailRecipientViewModel : Screen
    {
        #region Fields

        private readonly ICustomerService _customerService;
        private readonly IAssetManagementServerService _serverService;
        private BindableCollection<SelectMailFromCustomerModel> _emailList;
        private string _emailsToSendTo;
        private string _email;
        private bool _showEnterMailBox;
        private bool _isLoading;
        private string _loadingText;
        /// <summary>
        /// Extra file paths attached after the generated workbook; every use goes through
        /// EmptyIfNull, so the default null means no extra files.
        /// </summary>
        private List<string> _attachments;
        private List<CheckWithResult> _deviceCheckResults;
        private string _deviceName;
        /// <summary>
        /// Raised with a width and height; SelectMailRecipientView applies them to its host window.
        /// </summary>
        public EventHandler<(int X, int Y)> SetScreenSizeEvent;

        #endregion

        #region Constructors

        public SelectMailRecipientViewModel(ICustomerService customerService, IAssetManagementServerService serverService)
        {
            _customerService = customerService;
            _serverService = serverService;
            DisplayName = LocalizedStrings.SelectMailRecipientViewModel_SelectMailRecipientViewModel_AlsMailVersenden;
            InitCommands();
            SetScreenSizeEvent?.Invoke(this, (460, 250));
        }

        #endregion

        #region Bindables

        public BindableCollection<SelectMailFromCustomerModel> EmailList
        {
            get => _emailList;
            set
            {
                if (Equals(value, _emailList)) return;

                _emailList = value;
                NotifyOfPropertyChange(() => EmailList);
            }
        }

        public bool ShowEnterMailBox
        {
            get => _showEnterMailBox;
            set
            {
                if (value == _showEnterMailBox) return;
                _showEnterMailBox = value;
                NotifyOfPropertyChange(() => ShowEnterMailBox);
            }
        }

        public string EmailsToSendTo
        {
            get => _emailsToSendTo;
            set
            {
                if (value == _emailsToSendTo) return;
                _emailsToSendTo = value;
                NotifyOfPropertyChange(() => EmailsToSendTo);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (value == _isLoading) return;
                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public string LoadingText
        {
            get => _loadingText;
            set
            {
                if (value == _loadingText) return;
                _loadingText = value;
                NotifyOfPropertyChange(() => LoadingText);
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (value == _email) return;
                _email = value;
                NotifyOfPropertyChange(() => Email);
            }
        }

        #endregion

        #region Commands

        public ICommand OpenMailDraftWithLoadedAddessesCommand { get; set; }

        public ICommand OpenMailDraftCommand { get; set; }

        #endregion

        #region Methods

        #region Command related

        private void InitCommands()
        {
            OpenMailDraftWithLoadedAddessesCommand = new DelegateCommand(SendMailWithLoadedAddesses, CanSendWithLoadedMail);
            OpenMailDraftCommand = new DelegateCommand(OpenMailDraft, CanSendMail);
        }

        /// <summary>
        /// Produces a draft with a sender but no recipients, which the user addresses in the mail
        /// program.
        /// </summary>
        private void OpenMailDraft()
        {
            var (subject, body) = GenerateMail();
            if (string.IsNullOrWhiteSpace(Email)) return;

            var mailMessage = new MailMessage
            {
                Subject = subject,
                IsBodyHtml = true,
                From = new MailAddress(Email),
                Body = "<div style=\"font-family: Calibri,Candara,Segoe,\'Segoe UI\',Optima,Arial,sans-serif; font-size: 10.5pt;\">" + body + "</div>"
        };

            // The generated workbook is attached first, then the caller-supplied files in their
            // given order.
            mailMessage.Attachments.Add(new Attachment(GenerateXlsx()));
            foreach (var attachment in _attachments.EmptyIfNull())
            {
                mailMessage.Attachments.Add(new Attachment(attachment));
            }

            // A new GUID per draft keeps repeated sends from overwriting each other's .msg file;
            // the GUID string has no dot, so ChangeExtension only appends ".msg".
            var saveName = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), ".msg");
            MailUtil.Save(mailMessage, saveName, true);
            // Disposing the message also disposes its attachments, which closes the file streams
            // the Attachment constructors opened, including the one on the workbook.
            mailMessage.Dispose();

            // Process.Start on a file path opens it with the program registered for .msg; the
            // screen then closes without waiting for that program.
            Process.Start(saveName);
            TryCloseAsync();
        }

        private bool CanSendWithLoadedMail()
        {
            // Needs at least one ticked entry, even one with a blank address, plus a sender;
            // SendMailWithLoadedAddesses drops blank addresses later and returns if none remain.
            return EmailList.Where(x => x.IsChecked).ToList().Count > 0 && !string.IsNullOrWhiteSpace(Email);
        }

        private bool CanSendMail()
        {
            return !string.IsNullOrWhiteSpace(Email);
        }

        private void SendMailWithLoadedAddesses()
        {
            // Example: ticked entries "a@x", "a@x" and an empty one give the single recipient
            // "a@x".
            var addresses = EmailList.Where(x => x.IsChecked && !string.IsNullOrWhiteSpace(x.MailAddress)).Select(y => y.MailAddress).Distinct().ToArray();
            if (addresses.Length == 0) return;

            var (subject, body) = GenerateMail();

            if (string.IsNullOrWhiteSpace(Email)) return;

            // Recipients are joined with "," into one string and passed to MailMessage as the To
            // value.
            var mailMessage = new MailMessage(Email, string.Join(",", addresses))
            {
                Subject = subject,
                IsBodyHtml = true,
                Body = "<div style=\"font-family: Calibri,Candara,Segoe,\'Segoe UI\',Optima,Arial,sans-serif; font-size: 10.5pt;\">" + body + "</div>"
        };

            mailMessage.Attachments.Add(new Attachment(GenerateXlsx()));
            foreach (var attachment in _attachments.EmptyIfNull())
            {
                mailMessage.Attachments.Add(new Attachment(attachment));
            }

            var saveName = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), ".msg");
            MailUtil.Save(mailMessage, saveName, true);
            mailMessage.Dispose();

            Process.Start(saveName);
            TryCloseAsync();
        }
        #endregion

        #region Initialization

        /// <summary>
        /// The commands and the mail builders read the fields set here, so this must complete
        /// before the user can send.
        /// </summary>
        public async Task Initialize(List<CheckWithResult> deviceCheckResults, string deviceName, int customerI3D, List<string> attachments = null)
        {
            _deviceCheckResults = deviceCheckResults;
            _deviceName = deviceName;
            _attachments = attachments;
            // A fresh collection replaces any earlier one, so calling this again does not keep old
            // addresses.
            EmailList = new BindableCollection<SelectMailFromCustomerModel>();

            LoadingText = LocalizedStrings.SelectMailRecipientViewModel_Initialize_LadeEmailadressen;
            // The sender is loaded before IsLoading is raised, so only the customer lookup runs
            // under the loading indicator; a failed user lookup leaves Email null and both
            // commands disabled.
            Email = await LoadUserEmail();

            IsLoading = true;
            var emailAddresses = await LoadEmailAddressesFromCustomer(customerI3D);

            // A failed customer lookup yields null, which is treated as an empty list.
            foreach (var address in emailAddresses.EmptyIfNull())
            {
                EmailList.Add(new SelectMailFromCustomerModel { MailAddress = address });
            }

            IsLoading = false;
        }

        private async Task<string> LoadUserEmail()
        {
            // An unsuccessful result, or a successful one without user data, gives null.
            var loggedInUserResult = await _serverService.GetLoggedInUser();
            if (!loggedInUserResult.IsSuccess)
            {
                return null;
            }

            return loggedInUserResult.Data?.Email;
        }

        private async Task<List<string>> LoadEmailAddressesFromCustomer(int customerI3D)
        {
            // An error yields null rather than an empty list; Initialize accepts both.
            Result<CustomerDTO> customerResult = await _customerService.GetCustomerByI3D(customerI3D);
            if (customerResult.IsError)
            {
                return null;
            }

            var customer = customerResult.Data;

            var addressesList = new List<string>();

            // Only advisers that are set contribute, but each one's Email is added as is, even
            // when null or empty.
            if (customer.Adviser1 != null)
            {
                addressesList.Add(customer.Adviser1.Email);
            }
            if (customer.Adviser2 != null)
            {
                addressesList.Add(customer.Adviser2.Email);
            }
            if (customer.Adviser3 != null)
            {
                addressesList.Add(customer.Adviser3.Email);
            }
            if (customer.Adviser4 != null)
            {
                addressesList.Add(customer.Adviser4.Email);
            }
            if (customer.Adviser5 != null)
            {
                addressesList.Add(customer.Adviser5.Email);
            }
            if (customer.Adviser6 != null)
            {
                addressesList.Add(customer.Adviser6.Email);
            }
            // Example: three advisers sharing one address produce a single entry; several null
            // emails also collapse into one null entry.
            return addressesList.Distinct().ToList();
        }
        #endregion

        /// <summary>
        /// Subject and body are HTML-encoded because the draft body is sent as HTML; the checks are
        /// listed in CheckType order.
        /// </summary>
        private (string Subject, string Body) GenerateMail()
        {
            var subject = WebUtility.HtmlEncode($"[DocuBoard Spectrum] {LocalizedStrings.SelectMailRecipientViewModel_GenerateMail_CheckBericht}: " + _deviceName);
            var content = new StringBuilder();

            content.AppendLine($"<p>");
            foreach (var checkWithResult in _deviceCheckResults.OrderBy(x => x.CheckType))
            {
                // The mail uses each check's own CheckResult and CheckOutput, while the workbook
                // lists every entry of CheckTrend; unreadable output is shown as "-".
                var message = string.Format("Typ: {0}\nName: {1}\nStatus: {2}\nMeldung: {3}\nZeitpunkt: {4}",
                    checkWithResult.CheckType,
                    checkWithResult.CheckName,
                    checkWithResult.CheckResult,
                    GetCheckOutputMessage(checkWithResult.CheckOutput) ?? "-",
                    checkWithResult.ExecutedAt);

                content.AppendFormat("{0}", WebUtility.HtmlEncode(message));
            }
            content.AppendLine($"</p>");

            // Replacing newlines after encoding keeps the inserted <br/> tags from being escaped;
            // both the message separators and the AppendLine breaks become line breaks.
            var body = content.ToString().Replace("\n", "<br/>");

            return (subject, body);
        }

        private string GenerateXlsx()
        {
            // The path is built from the device name, so exporting the same device again targets
            // the same file.
            string fileName = Path.Combine(Path.GetTempPath(), "DocuBoard Spectrum - Checkhistorie - " + _deviceName + ".xlsx");
            Workbook workbook = new Workbook();

            workbook.Worksheets[0]["A1"].Value = "Typ";
            workbook.Worksheets[0]["B1"].Value = "Checkname";
            workbook.Worksheets[0]["C1"].Value = "Status";
            workbook.Worksheets[0]["D1"].Value = "Meldung";
            workbook.Worksheets[0]["E1"].Value = "Ausführungszeit";

            // Example: two checks with 3 and 2 trend entries fill rows 2 to 4 and 5 to 6; a check
            // with an empty trend adds no row.
            int row = 2;
            foreach (CheckWithResult check in _deviceCheckResults)
            {
                var checkTrends = check.CheckTrend;
                // Rows start at 2 under the header and continue across checks.
                for (int i = 0; i < checkTrends.Count; i++)
                {
                    workbook.Worksheets[0]["A" + row].Value = $"{check.CheckType}";
                    workbook.Worksheets[0]["A" + row].ColumnWidth = 300;

                    workbook.Worksheets[0]["B" + row].Value = $"{check.CheckName ?? String.Empty}";
                    workbook.Worksheets[0]["B" + row].ColumnWidth = 500;

                    workbook.Worksheets[0]["C" + row].Value = $"{checkTrends[i].CheckResult}";
                    workbook.Worksheets[0]["D" + row].Value = $"{GetCheckOutputMessage(checkTrends[i].CheckOutput) ?? String.Empty}";
                    workbook.Worksheets[0]["D" + row].ColumnWidth = 700;
                    workbook.Worksheets[0]["E" + row].Value = $"{checkTrends[i].ExecutedAt}";
                    row++;
                }
            }

            // The workbook is serialized in memory and then written, overwriting any earlier file
            // at that path.
            byte[] excelBytes = workbook.SaveDocument(DocumentFormat.Xlsx);
            File.WriteAllBytes(fileName, excelBytes);

            return fileName;
        }

        /// <summary>
        /// Reads the OutputLines member of any output object by round-tripping it through JSON,
        /// which turns an object of any runtime type into a dictionary keyed by property name.
        /// </summary>
        private string GetCheckOutputMessage(object checkOutput)
        {
            if (checkOutput == null) return null;

            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var serializedOut = serializer.Serialize(checkOutput);
                var deserializedOut = serializer.Deserialize<dynamic>(serializedOut);

                // A missing key, or a value that is not a string, throws here and ends in the
                // catch, giving null.
                string resultText = deserializedOut["OutputLines"];

                return resultText;
            }
            catch
            {
                return null; //Catch is okay here. There can be a lot of errors and nulls.
            }
        }
        #endregion
    }
}
