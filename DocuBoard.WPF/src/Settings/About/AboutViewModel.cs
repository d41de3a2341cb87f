/*
 * Backs the settings page that shows the product version, license kind and third-party libraries,
 * and builds a support log package on request. SaveLogPackageAsync zips an information text,
 * written by InformationWriter, together with the files of the local log folder. It lets the user
 * save the archive and can then write an .eml draft to the branded support address, with the saved
 * archive attached, and open it. IsLoadingViewModel, LoadingMessage and SqlSettings are shared by
 * both async operations; CheckSqlConnectionCommand refreshes SqlSettings, and its current value is
 * later written into the mail body. InformationWriter is a StreamWriter that formats diagnostic
 * values as sectioned "key: value" lines.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Resources;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Settings.About
{
    /// <summary>
    /// Settings page with nothing to save; its async actions report progress through
    /// IsLoadingViewModel and LoadingMessage.
    /// </summary>
    public sealed class AboutViewModel : SettingsPage
    {
        #region Private members

        /// <summary>
        /// Passed to InformationWriter so the information file contains the web service version.
        /// </summary>
        private readonly IBradefenWebService _bradefenWebService;
        /// <summary>
        /// Shows the question whether a mail should be created once the archive is saved.
        /// </summary>
        private readonly IMessageManager _messageManager;
        private bool _isLoadingViewModel;
        private string _loadingMessage;
        private SqlSettings _sqlSettings;

        #endregion

        #region Constructor

        public AboutViewModel(IBradefenWebService bradefenWebService, IMessageManager messageManager) : base(true)
        {
            _bradefenWebService = bradefenWebService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.AboutViewModel_AboutViewModel_ÜberDasProdukt;
            Image = new BitmapImage(ResourceLinks.BrimeVanLogo);

            // Version.ToString() yields all four parts of the version of the assembly containing
            // this view model.
            Version = GetType().Assembly.GetName().Version.ToString();
            ProductBranding = Implementations.Branding.ProductBrandingConfig.ProductBranding;
            // The starting SqlSettings is a plain new instance whose Initialize has not been
            // awaited; CheckSqlConnection later replaces it with the result of Initialize.
            IsLoading = true;
            SqlSettings = new SqlSettings();
            IsLoading = false;
            InitiateCommands();
        }

        #endregion

        #region Public properties

        // Set by initializer: the base constructor reads it through GetTags before this constructor runs.
        public IProductBranding ProductBranding { get; } = Implementations.Branding.ProductBrandingConfig.ProductBranding;

        public ICommand CheckSqlConnectionCommand { get; set; }

        public string Version { get; }

        /// <summary>
        /// Chooses between the pro and standard license text from the Setup.Features flag each time
        /// it is read.
        /// </summary>
        public string LicenseType => Setup.Features.BrimeVanProVersion ? LocalizedStrings.AboutViewModel_SystemhausLizenzPro : LocalizedStrings.AboutViewModel_SystemhausLizenzStandard;

        public List<ThirdPartySoftwareInformation> ThirdPartyLibraries => ThirdPartySoftwareInformation.BrimeVanThirdPartyLibraries;

        #endregion

        #region Private methods

        private void InitiateCommands()
        {
            // Binding CheckSqlConnection to the command lets the view trigger a fresh SqlSettings
            // load.
            CheckSqlConnectionCommand = new AsyncCommand(CheckSqlConnection);
        }

        /// <summary>
        /// Builds a fresh SqlSettings and awaits Initialize rather than updating the existing
        /// object, so the property setter runs and the previous instance is dropped.
        /// </summary>
        public async Task CheckSqlConnection()
        {
            // The helper gets a setter for IsLoadingViewModel; because it sits in a using block it
            // is disposed when the block ends, whether the await completes or throws.
            using (IsLoadingHelper.Set(x => IsLoadingViewModel = x))
            {
                LoadingMessage = LocalizedStrings.LadeDaten;

                SqlSettings = await new SqlSettings().Initialize();
            }
        }

        /// <summary>
        /// Order: build the archive in memory, let the user pick a target file, write the bytes,
        /// then optionally draft a mail. Returning at any of the three checks (dialog cancelled,
        /// mail declined, logged-in user lookup failed) skips the remaining steps; once the .zip
        /// has been written it stays on disk.
        /// </summary>
        public async Task SaveLogPackageAsync()
        {
            using (IsLoadingHelper.Set(x => IsLoadingViewModel = x))
            {
                LoadingMessage = LocalizedStrings.AboutView_LogPaketErstellen;
                using (var stream = new MemoryStream())
                {
                    // The archive has to be disposed before the bytes are read, since ZipArchive
                    // writes its central directory on dispose; this also closes the MemoryStream,
                    // but MemoryStream.ToArray still returns the contents after closing.
                    using (var zipArchive = new ZipArchive(stream, ZipArchiveMode.Create))
                    {
                        await CreateInformationEntry(zipArchive);
                        await CreateLogEntries(zipArchive);
                    }

                    // The suggested name uses the literal text "ProductBranding" from nameof, then
                    // the current year and "_InventoryLogpaket"; the filter limits choices to .zip
                    // files.
                    var fileDialog = new SaveFileDialog
                    {
                        FileName = $"{nameof(ProductBranding)}{DateTime.Now.Year}_InventoryLogpaket",
                        Filter = "Zip-Dateien (*.zip) |*.zip"
                    };
                    var result = fileDialog.ShowDialog();
                    // ShowDialog returns a nullable bool; both null and false count as cancelled.
                    if (!result.GetValueOrDefault(false))
                        return;

                    // OpenFile opens the file chosen in the dialog, and the whole archive is
                    // written in one call.
                    using (var targetStream = fileDialog.OpenFile())
                    {
                        var bytes = stream.ToArray();
                        await targetStream.WriteAsync(bytes, 0, bytes.Length);
                    }

                    // The localized text receives Environment.NewLine as its {0} argument.
                    var sendLogPackageMessageResult = _messageManager.Show(string.Format(LocalizedStrings.SaveLogPackageAsync_DasLogPaketWurdeErfolgreichGespeichert0SollDirektEineEMailErstelltWerden, Environment.NewLine), LocalizedStrings.SaveLogPackageAsync_LogPaketErstellt, MessageBoxButton.YesNo, MessageBoxImage.Information);
                    if (sendLogPackageMessageResult == MessageBoxResult.No)
                        return;

                    StringBuilder sb = new StringBuilder();
                    sb.Append($"{nameof(WindowsIdentity.GetCurrent)}:{Environment.NewLine}");

                    //Mail
                    var versionResult = await Caliburn.Micro.IoC.Get<IAuthenticationService>().GetWebServiceVersion();

                    // The body combines the assembly's product name and version with the web
                    // service version taken from versionResult.Data.
                    var body = string.Format(LocalizedStrings.SaveLogPackageAsync_SehrGeehrteDamenUndHerren00AnbeiMeinLogPaket0IchNutze, Environment.NewLine) + AssemblyExtensions.ProductName + " " + GetType().Assembly.GetName().Version + LocalizedStrings.SaveLogPackageAsync_UndMeineWebserviceVersionIstDie + versionResult.Data + ".";
                    // _sqlSettings is whichever instance was last set, the one from the
                    // constructor or from the latest CheckSqlConnection, and is added through its
                    // string form.
                    body += sb + sb.ToString() + Environment.NewLine + _sqlSettings;
                    body += Environment.NewLine + LocalizedStrings.SaveLogPackageAsync_MitfreundlichenGrüßen;

                    // The .eml goes under LocalApplicationData in a DocuBoardOperations folder;
                    // DateTime.Now.Ticks in the name keeps repeated packages from sharing a file
                    // name.
                    var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DocuBoardOperations\";
                    path += "InventoryLogPaket" + DateTime.Now.Ticks + ".eml";

                    var employeePreviewDTOResult = await Caliburn.Micro.IoC.Get<IAssetManagementServerService>().GetLoggedInUser();
                    if (employeePreviewDTOResult.IsError)
                        return;
                    // Starts with a fixed support sender carrying the user's full name, which is
                    // used if the user's own address cannot be parsed.
                    var from = new MailAddress("support@vendor-support.example", employeePreviewDTOResult.Data.FullName);
                    try
                    {
                        // MailAddress throws for a null, empty or malformed address; the catch
                        // keeps the fallback sender in that case.
                        from = new MailAddress(employeePreviewDTOResult.Data.Email, employeePreviewDTOResult.Data.FullName);
                    }
                    catch (Exception)
                    {
                        //Ignored
                    }
                    var mail = new MailMessage
                    {
                        Subject = LocalizedStrings.SaveLogPackageAsync_LogPaket,
                        From = from,
                        IsBodyHtml = true,
                        Body = body
                    };
                    mail.To.Add(new MailAddress(ProductBrandingConfig.ProductBranding.SupportEmail));
                    // Attaches the archive by the path the user chose, which was written above.
                    mail.Attachments.Add(new Attachment(fileDialog.FileName));
                    // Writes the message to the .eml path; Process.Start then hands that file to
                    // the program associated with .eml.
                    MailUtility.SaveMailMessage(mail, path, true);
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        /// <summary>
        /// Nothing on this page is editable, so accepting changes succeeds immediately without
        /// work.
        /// </summary>
        public override Task<Result> AcceptChanges()
        {
            return Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// Search tags for the page: branding texts plus the literal word "Version" and a fixed
        /// label, not the version number itself.
        /// </summary>
        protected override string[] GetTags()
        {
            return new string[] { ProductBranding.ApplicationName, ProductBranding.ApplicationKind, nameof(Version), ProductBranding.Systemhaus, ProductBranding.Support, ProductBranding.Hotline, ProductBranding.Email, "Programm-Informationen" };
        }

        /// <summary>
        /// Adds information.txt at the archive root; the writer is disposed first, flushing its
        /// UTF-8 text into the entry before the entry stream closes.
        /// </summary>
        private async Task CreateInformationEntry(ZipArchive zipArchive)
        {
            var informationEntry = zipArchive.CreateEntry("information.txt");
            using (var versionStream = informationEntry.Open())
            using (var writer = new InformationWriter(versionStream, Encoding.UTF8))
            {
                await writer.WriteInformation(_bradefenWebService);
            }
        }

        /// <summary>
        /// Copies each file of the fixed log folder into a "Logs/" folder in the archive; if the
        /// folder is missing, the archive holds only information.txt. Only files directly in the
        /// folder are taken; subfolders are not searched.
        /// </summary>
        private async Task CreateLogEntries(ZipArchive zipArchive)
        {
            var directory = new DirectoryInfo(@"C:\ProgramData\DocuBoardOperations\log\");
            if (!directory.Exists)
                return;

            var files = directory.GetFiles();
            foreach (var file in files)
            {
                var entry = zipArchive.CreateEntry("Logs/" + file.Name);
                // FileShare.ReadWrite lets a log file be read while another handle still has it
                // open for writing.
                using (var originStream = file.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var targetStream = entry.Open())
                {
                    await originStream.CopyToAsync(targetStream);
                }
            }
        }
        #endregion

        public bool IsLoadingViewModel
        {
            get => _isLoadingViewModel;
            set => Set(ref _isLoadingViewModel, value);
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }
        /// <summary>
        /// Replaced by CheckSqlConnection and read when the mail body is built.
        /// </summary>
        public SqlSettings SqlSettings
        {
            get => _sqlSettings;
            set => Set(ref _sqlSettings, value);
        }
    }

    /// <summary>
    /// StreamWriter whose constructors only pass their arguments to the base; WriteInformation adds
    /// the formatted diagnostic report.
    /// </summary>
    public class InformationWriter : StreamWriter
    {
        public InformationWriter(Stream stream) : base(stream)
        {
        }

        public InformationWriter(Stream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        public InformationWriter(Stream stream, Encoding encoding, int bufferSize) : base(stream, encoding, bufferSize)
        {
        }

        public InformationWriter(Stream stream, Encoding encoding, int bufferSize, bool leaveOpen) : base(stream, encoding, bufferSize, leaveOpen)
        {
        }

        public InformationWriter(string path) : base(path)
        {
        }

        public InformationWriter(string path, bool append) : base(path, append)
        {
        }

        public InformationWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
        {
        }

        public InformationWriter(string path, bool append, Encoding encoding, int bufferSize) : base(path, append, encoding, bufferSize)
        {
        }

        /// <summary>
        /// Writes a title line, then three sections: general (time, administrator), application
        /// (assembly and web service versions) and computer (CLR, .NET 4.5.x, 64-bit OS, OS, core
        /// count). Each helper that can fail logs and returns null, which prints as "key: " with
        /// nothing after it. Only the web service call is unguarded, so its exception would end the
        /// report.
        /// </summary>
        public async Task WriteInformation(IBradefenWebService bradefenWebService)
        {
            await WriteFileHeaderAsync();

            await WriteHeaderLineAsync(LocalizedStrings.Allgemein);
            await WriteValueLineAsync(LocalizedStrings.DeploymentRunningJobView_Datum, DateTime.Now);
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_IstAdministator, IsAdministrator());

            await WriteHeaderLineAsync(LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Anwendung);
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_BrimevanInventoryVersion, GetDocuBoardVersion());
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_WebServiceVersion, await GetWebServiceVersionAsync(bradefenWebService));

            await WriteHeaderLineAsync(LocalizedStrings.LogsView_Computer);
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_CLRVersion, Environment.Version);
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_NETFramework452Version, GetNetFramework45Version());
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_64Bit, Environment.Is64BitOperatingSystem);
            await WriteValueLineAsync(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, Environment.OSVersion);
            await WriteValueLineAsync(LocalizedStrings.InformationWriter_WriteInformation_ProzessorKerne, Environment.ProcessorCount);
        }

        /// <summary>
        /// Returns null instead of false when the role check throws, so the report shows an empty
        /// value rather than False.
        /// </summary>
        private bool? IsAdministrator()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error("1014 - IsAdministratorFailed", ex);
                return null;
            }
        }

        /// <summary>
        /// Version of the assembly that defines InformationWriter.
        /// </summary>
        private Version GetDocuBoardVersion()
        {
            try
            {
                return GetType().Assembly.GetName().Version;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error("1015 - GetDocuBoardVersionFailed", ex);
                return null;
            }
        }

        /// <summary>
        /// Prefers the returned Data; if that is null, the result's Message is written instead, so
        /// a failed call still leaves text in the report.
        /// </summary>
        private async Task<object> GetWebServiceVersionAsync(IBradefenWebService bradefenWebService)
        {
            var result = await bradefenWebService.GetWebServiceVersion();
            return result.Data ?? result.Message;
        }

        private Version GetNetFramework45Version()
        {
            try
            {
                // Reads from the 32-bit registry view of HKLM; if the subkey is missing,
                // OpenSubKey yields null and the next access throws, which lands in the catch and
                // returns null.
                using (var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
                {
                    // The Release value is cast to int; a missing value or a non-integer type
                    // throws into the catch.
                    int result = (int)baseKey.GetValue("Release");
                    // Only the listed Release numbers are mapped; for example 379893 returns
                    // 4.5.2, while any other number, including larger ones, returns null.
                    if (result == 378389)
                        return new Version(4, 5);
                    if (result == 378758 || result == 378675)
                        return new Version(4, 5, 1);
                    if (result == 379893)
                        return new Version(4, 5, 2);
                    return null;
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error("1016 - GetDocuBoardVersionFailed", ex);
                return null;
            }
        }
        private async Task WriteFileHeaderAsync()
        {
            await WriteLineAsync(LocalizedStrings.InformationWriter_WriteFileHeaderAsync_BrimeVanInventoryLogPaket);
        }

        /// <summary>
        /// Each section starts with a blank line and the header followed by a colon, framed above
        /// and below by a row of 20 dashes.
        /// </summary>
        private async Task WriteHeaderLineAsync(string header)
        {
            await WriteLineAsync();
            await WriteLineAsync(new string('-', 20));
            await WriteLineAsync($"{header}:");
            await WriteLineAsync(new string('-', 20));
        }

        /// <summary>
        /// Formats "key: value" through interpolation, which uses the value's ToString; a null
        /// value leaves the text after the colon empty.
        /// </summary>
        private async Task WriteValueLineAsync(string key, object value)
        {
            await WriteLineAsync($"{key}: {value}");
        }
    }
}
