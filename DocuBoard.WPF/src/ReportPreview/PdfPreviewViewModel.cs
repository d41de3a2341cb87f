/*
 * Backs a PDF preview window that holds the rendered document as a MemoryStream. From there the
 * user can save it, hand it on as an e-mail draft, or close with a true or false result. One of
 * the two initialize methods must run first: InitializeReportAsync asks the report service for a
 * PDF and records the report name and customer used for file names, while
 * InitializeDocumentationAsync wraps bytes it is given. Save and SendPerEmail both write the
 * document through SaveReportToFile, which copies out the current Stream.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Util;
using DocuBoard.WPF.Views.ReportPreview.EnterReportName;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using SimpleImpersonation;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.ReportPreview
{
    public class PdfPreviewViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IReportService _reportService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Set by InitializeReportAsync and used only to build the suggested file name; it may be
        /// null.
        /// </summary>
        private CustomerWithOrder _customer;
        private PdfPreviewMode _mode;
        private string _reportName;
        private MemoryStream _stream;


        public PdfPreviewViewModel(IReportService reportService, IMessageManager messageManager, IWindowManager windowManager)
        {
            _reportService = reportService;
            _messageManager = messageManager;
            _windowManager = windowManager;
            InitializeCommands();


        }
        public ICommand OkCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand SendPerEmailCommand { get; private set; }
        public ICommand AddToOrderCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        /// <summary>
        /// Setting goes through Set, which raises change notification so a bound viewer picks up a
        /// newly assigned document.
        /// </summary>
        public MemoryStream Stream
        {
            get => _stream;
            set => Set(ref _stream, value);
        }
        public PdfPreviewMode Mode
        {
            get => _mode;
            set => Set(ref _mode, value);
        }

        private void InitializeCommands()
        {
            OkCommand = new DelegateCommand(Ok);
            SaveCommand = new DelegateCommand(Save);
            SendPerEmailCommand = new AsyncCommand(SendPerEmail);
            CloseCommand = new DelegateCommand(Close);
        }
        private async Task SendPerEmail()
        {
            // The name dialog is seeded with the readable name; a false or null dialog result ends
            // the method before anything is written.
            var enterReportNameViewModel = new EnterReportNameViewModel(GetReportReadableName());
            var dialogResult = await _windowManager.ShowDialogAsync(enterReportNameViewModel);
            if (dialogResult != true)
                return;
            var filename = enterReportNameViewModel.ReportName;

            //Create file
            var fullPath = Path.Combine(Path.GetTempPath(), filename);
            // Writes the PDF into the temp folder under the chosen name, replacing any file of
            // that name, so it can be attached below.
            SaveReportToFile(fullPath);

            var tempFolderName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\TempOutlook";
            // Using the tick count keeps each draft's file name distinct from earlier calls.
            var filePath = tempFolderName + @"\" + DateTime.Now.Ticks.ToString() + ".eml";
            // The user lookup runs on a worker thread. If it reports an error, the method returns,
            // and the temp PDF written above remains.
            var loggedInUserResult = await Task.Run(() => IoC.Get<IAssetManagementServerService>().GetLoggedInUser());
            if (loggedInUserResult.IsError)
                return;
            // Starts from a localized fallback address. The try block below replaces it with the
            // user's own address, and the fallback is kept when that address cannot be parsed.
            var fromAddress = new MailAddress(LocalizedStrings.PdfPreviewViewModel_SendPerEmail_KeineEmailHinterlegtExampleCom, loggedInUserResult.Data.FullName);
            try
            {
                fromAddress = new MailAddress(loggedInUserResult.Data.Email, loggedInUserResult.Data.FullName);
            }
            catch { }

            var message = new MailMessage()
            {
                Subject = LocalizedStrings.PdfPreviewViewModel_SendPerEmail_Report,
                From = fromAddress,
                IsBodyHtml = true
            };
            // The recipient is the same address chosen as sender, including its fallback.
            message.To.Add(fromAddress);
            // Attaches the PDF from the temp path written above.
            message.Attachments.Add(new System.Net.Mail.Attachment(fullPath));

            MailUtility.SaveMailMessage(message, filePath, true);
            // Disposing the message also releases the attachment's hold on the temp PDF.
            message.Dispose();
            // Passes the saved .eml file to Process.Start so that the draft appears for the user
            // to edit and send.
            Process.Start(filePath);
        }
        private string GetReportReadableName()
        {
            // Joins the cleaned report name and account name with "_". With no customer, the
            // null-conditional chain yields null, which concatenates as empty, so the result ends
            // in "_". Trim removes only surrounding whitespace.
            return (_reportName.GetValidFileName(" ") + "_" + _customer?.Customer?.AccountName?.GetValidFileName("_")).Trim();
        }

        public async Task<Result<MemoryStream>> InitializeReportAsync(int reportI3D, string reportName,
            DocumentationReportParameters parameter, CustomerWithOrder customer)
        {
            _customer = customer;
            _reportName = reportName;



            var result = await _reportService.CreateReportAsPdf(reportI3D, parameter);
            // On failure the error result is returned, and Stream, the title and Mode keep their
            // previous values.
            if (result.IsError)
                return result;
            Stream = result.Data;
            DisplayName = LocalizedStrings.PdfPreviewViewModel_SendPerEmail_Report;
            Mode = PdfPreviewMode.Report;
            return result;
        }

        public Task<Result> InitializeDocumentationAsync(byte[] documentation)
        {

            // The MemoryStream wraps the given array; the work is synchronous and always reports
            // success.
            Stream = new MemoryStream(documentation);
            DisplayName = LocalizedStrings.PdfPreviewViewModel_InitializeDocumentationAsync_Dokumentation;
            Mode = PdfPreviewMode.Documentation;
            return Task.FromResult(Result.AsSuccess());
        }

        public void Save()
        {
            var dlg = new SaveFileDialog()
            {
                Filter = @"Pdf Dateien(.pdf)|*.pdf",
                FileName = GetReportReadableName()
            };
            // Only a true dialog result writes the file; cancelling leaves the disk untouched.
            if (dlg.ShowDialog() == true)
            {
                SaveReportToFile(dlg.FileName);
            }
        }

        private void SaveReportToFile(string fullFileName)
        {
            using (var fs = File.Create(fullFileName))
            {
                // ToArray copies the whole buffer regardless of Position, so a stream the viewer
                // has already read still saves in full; Stream must have been set first.
                var bytes = Stream.ToArray();
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        public void Ok()
        {
            // The true and false close results let the caller tell confirmation from cancel.
            TryCloseAsync(true);
        }
        public void Close()
        {
            TryCloseAsync(false);
        }
    }
}
