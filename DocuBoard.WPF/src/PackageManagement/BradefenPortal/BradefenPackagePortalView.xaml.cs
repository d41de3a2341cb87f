/*
 * Drives a portal screen that lists deployable packages, remembers a local target folder between
 * sessions, and downloads either one version or every checked package into that folder. Initialize
 * must run first: it restores the saved folder, loads packages and their versions into
 * BradefenPackages, and may then offer the kiosk demo dialog. Both download paths share one
 * pipeline: fetch the file through DeploymentFileHelper, decrypt it with FileCrypt into a zip,
 * extract that zip into a per-version folder, delete the intermediate files, then strip
 * executables and the PasswordDecrypter file from the result. Which of the two download commands
 * can run depends on whether any package is checked.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.Entities.DocuBoard;
using Bradefen.Data.WebServices.Administration.Settings;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using ICommand = System.Windows.Input.ICommand;

namespace DocuBoard.WPF.Views.PackageManagement.BradefenPortal
{
    /// <summary>
    /// Interaction logic for BradefenPackagePortalView.xaml
    /// </summary>
    public partial class BradefenPackagePortalView : UserControl
    {
        public BradefenPackagePortalView()
        {
            InitializeComponent();
        }
    }

    public sealed class BradefenPackagePortalViewModel : Screen
    {
        private readonly IPackageManagerService _packageManager;
        private readonly IPackageSchedulerService _packageSchedulerService;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IMessageManager _messageManager;

        private ObservableCollection<BradefenPortalPackageModel> _bradefenPackages;

        private string _localFilePath;
        private string _downloadText;
        private bool _downloadIsRunning;
        
        public BradefenPackagePortalViewModel(IPackageManagerService packageManager, IPackageSchedulerService packageSchedulerService, ILocalInformationStorageService localInformationStorageService, IMessageManager messageManager)
        {
            _packageManager = packageManager;
            _packageSchedulerService = packageSchedulerService;
            _localInformationStorageService = localInformationStorageService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.BradefenPackagePortalViewModel_BradefenPackagePortalViewModel_TaldaLiaPakete;

            // DownloadCommand takes the version to export as its parameter; the two download
            // commands use opposite CanExecute checks, so the single download is offered only
            // while nothing is checked and the batch download only while something is.
            DownloadCommand = new AsyncCommand<VersionViewModel>(ExportBradefenInstaller, AllowDownload);
            OpenFilePathCommand = new DelegateCommand(OpenFilePath);
            DownloadSelectedPackagesCommand = new AsyncCommand(DownloadSelectedPackages, AllowMultipleDownloads);
        }

        /// <summary>
        /// Lets the user choose the target folder ahead of time; a cancelled dialog or a blank
        /// selection leaves both the current path and the stored value unchanged.
        /// </summary>
        private void OpenFilePath()
        {
            using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                var result = folderBrowserDialog.ShowDialog();

                if (result != System.Windows.Forms.DialogResult.OK ||
                    string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                    return;

                LocalFilePath = folderBrowserDialog.SelectedPath;
                SavePathLocally(LocalFilePath);
            }
        }

        /// <summary>
        /// True only when the list exists and no package is checked; while BradefenPackages is
        /// null, as after Initialize returns early for an empty package list, the lifted comparison
        /// null == 0 yields false and the command stays disabled.
        /// </summary>
        private bool AllowDownload(VersionViewModel arg)
        {
            return BradefenPackages?
                       .Where(x => x.IsChecked)
                       .ToList()
                       .Count == 0;
        }

        /// <summary>
        /// Mirror of AllowDownload: true once at least one package is checked, and false for a null
        /// list because null &gt; 0 is false.
        /// </summary>
        private bool AllowMultipleDownloads()
        {
            return BradefenPackages?
                       .Where(x => x.IsChecked)
                       .ToList()
                       .Count > 0;
        }

        public ICommand<VersionViewModel> DownloadCommand { get; }
        public ICommand OpenFilePathCommand { get; }
        public ICommand DownloadSelectedPackagesCommand { get; }

        public ObservableCollection<BradefenPortalPackageModel> BradefenPackages
        {
            get { return _bradefenPackages; }
            set
            {
                Set(ref _bradefenPackages, value);
            }
        }

        /// <summary>
        /// The setter raises change notification only when the string actually changes; persisting
        /// the path is a separate step done through SavePathLocally.
        /// </summary>
        public string LocalFilePath
        {
            get => _localFilePath;
            set
            {
                if (value == _localFilePath) return;
                _localFilePath = value; NotifyOfPropertyChange(() => LocalFilePath);
            }
        }

        public string DownloadText
        {
            get => _downloadText;
            set
            {
                if (value == _downloadText) return;
                _downloadText = value; NotifyOfPropertyChange(() => DownloadText);
            }
        }

        /// <summary>
        /// Set for the duration of a batch download so the view can reflect it;
        /// DownloadSelectedPackages clears it on every exit path.
        /// </summary>
        public bool DownloadIsRunning
        {
            get => _downloadIsRunning;
            set
            {
                if (value == _downloadIsRunning) return;
                _downloadIsRunning = value; NotifyOfPropertyChange(() => DownloadIsRunning);
            }
        }

        /// <summary>
        /// Stores the folder through the local information storage service so Initialize can
        /// restore it on the next run.
        /// </summary>
        private void SavePathLocally(string path)
        {
            _localInformationStorageService.SaveLocalInformation(new LocalBradefenDownloadPath() { LocalDownloadPath = path });
        }

        public async Task Initialize()
        {
            var localPath = _localInformationStorageService.LoadLocalInformation<LocalBradefenDownloadPath>();
            // Only a non-blank stored folder is restored, so an empty saved value does not
            // overwrite the current path.
            if (!string.IsNullOrWhiteSpace(localPath?.LocalDownloadPath))
            {
                LocalFilePath = localPath.LocalDownloadPath;
            }

            // Only portal packages are requested; an empty result shows a warning and returns
            // before BradefenPackages is assigned or the kiosk demo is offered.
            var packages = (await _packageManager.GetDeployablePackages(new DeployablePackageFilter()
            {
                BradefenPortalPackages = true
            })).Data.ToList();


            if (!packages.Any())
            {
                IoC.Get<IMessageManager>()
                    .Show(
                        LocalizedStrings
                            .BradefenPackagePortalViewModel_Initialize_PaketeWurdenNochNichtSynchronisiertBitteTunSieDiesNun,
                        LocalizedStrings.Hinweis, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Versions for all packages come from one call, are wrapped in VersionViewModel and
            // sorted descending by that type's own ordering, so FirstOrDefault below picks the
            // first version in that order for each package, or null when a package has none.
            var versions = (await _packageManager.GetDeployablePackageVersionsByFilter(new DeployablePackageVersionFilter()
            {
                PackageI3Ds = packages.Select(x => x.I3D).ToList()
            })).Data.Select(y => new VersionViewModel(y)).ToList();
            versions = versions.OrderByDescending(y => y).ToList();

            BradefenPackages = new ObservableCollection<BradefenPortalPackageModel>(packages.Select(x =>
                new BradefenPortalPackageModel(x, versions.FirstOrDefault(y => y.PackageI3D == x.I3D))));

            await ShowKioskDemo();
        }

        private async Task DownloadSelectedPackages()
        {
            // The checked packages are captured once up front, so checking or unchecking during
            // the download does not change this batch.
            var allSelectedPackages = BradefenPackages.Where(x => x.IsChecked).ToList();

            // One-based position used in the progress text; with three packages selected, the
            // second one is reported as 2 of 3.
            var counter = 1;
            DownloadIsRunning = true;
            try
            {
            foreach (var package in allSelectedPackages)
            {
                // The folder prompt can only appear on the first iteration, because the chosen
                // path stays in LocalFilePath for the rest of the loop; cancelling stops the whole
                // batch without showing the completion message.
                if (string.IsNullOrWhiteSpace(LocalFilePath))
                {
                    using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
                    {
                        var result = folderBrowserDialog.ShowDialog();

                        if (result != System.Windows.Forms.DialogResult.OK ||
                            string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                        {
                            DownloadIsRunning = false;
                            return;
                        }

                        LocalFilePath = folderBrowserDialog.SelectedPath;
                        SavePathLocally(LocalFilePath);
                    }
                }

                var localpath = LocalFilePath;

                // A stored folder may no longer exist; this check aborts the batch and reports the
                // missing path.
                if (!Directory.Exists(localpath))
                {
                    _messageManager.ShowError(
                        string.Format(
                            LocalizedStrings
                                .BradefenPackagePortalViewModel_DownloadSelectedPackages_DerAngegebenePfad0IstNichtVorhandenBitteGebenSieEinenGültigenPfadAn,
                            localpath),
                        LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Stop);
                    DownloadIsRunning = false;
                    return;
                }

                DownloadText = string.Format(
                    LocalizedStrings.BradefenPackagePortalViewModel_DownloadSelectedPackages_Paket01Von2WirdHeruntergeladen,
                    counter, package.Version.PackageID,
                    allSelectedPackages.Count);

                var deploymentFileHelper = IoC.Get<DeploymentFileHelper>();
                await deploymentFileHelper.SaveFileLocal(new DeployablePackageSourceDTO()
                {
                    Kind = DeployablePackageSourceKind.LOCAL_DISK,
                    Path = localpath,
                    Password = package.Version.EncryptedFilePassword,
                }, package.Version);

                // FileCrypt reads the encrypted file from the chosen folder under its
                // EncryptedFileName and writes PackageID.zip beside it, after which the encrypted
                // source is removed.
                var sourceFilePath = Path.Combine(localpath, package.Version.EncryptedFileName);
                var destFilePath = Path.Combine(localpath, $"{package.Version.PackageID}.zip");

                var fileCrypt = new FileCrypt();
                fileCrypt.DecryptFile(sourceFilePath, destFilePath, package.Version.EncryptedFilePassword);

                if (File.Exists(sourceFilePath))
                {
                    File.Delete(sourceFilePath);
                }

                // The extraction target is Exports/PackageID_Version under the chosen folder; if
                // that folder already exists, a yyyyMMdd_HHmmss timestamp is appended directly
                // with no separator, so an earlier export is not overwritten.
                var exportPath = Path.Combine(localpath, "Exports", package.Version.PackageID + "_" + package.Version.Version);
                if (Directory.Exists(exportPath))
                {
                    exportPath += DateTime.Now.ToString("yyyyMMdd_HHmmss");
                }

                // If extraction throws, the zip stays on disk and the exception leaves the loop,
                // skipping the remaining packages and the completion message, while the finally
                // block still clears DownloadIsRunning.
                ZipFile.ExtractToDirectory(destFilePath, exportPath);

                if (File.Exists(destFilePath))
                {
                    File.Delete(destFilePath);
                }
                
                // Only top-level files of the export are scanned: files whose extension equals
                // .exe by ordinal comparison, and any file named exactly PasswordDecrypter in any
                // casing, are deleted; subfolders are left untouched.
                var info = new DirectoryInfo(exportPath);
                var files = info.GetFiles();

                foreach (var file in files)
                {
                    if (file.Extension == ".exe" ||
                        file.Name.Equals("PasswordDecrypter", StringComparison.InvariantCultureIgnoreCase))
                    {
                        file.Delete();
                    }
                }
                
                counter += 1;
            }
            }
            finally
            {
                DownloadIsRunning = false;
            }

            // Reached only when the loop completes; an early return or an exception skips this
            // message.
            _messageManager.Show(
                LocalizedStrings.BradefenPackagePortalViewModel_DownloadSelectedPackages_AlleDownloadsWurdenAbgeschlossen,
                LocalizedStrings.Hinweis, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Single-version counterpart of the batch download, run by DownloadCommand, with the same
        /// folder prompt, decryption, extraction and cleanup steps, but without progress text or
        /// DownloadIsRunning; its export folder sits directly under the chosen path rather than in
        /// an Exports subfolder.
        /// </summary>
        private async Task ExportBradefenInstaller(VersionViewModel version)
        {
            if (string.IsNullOrWhiteSpace(LocalFilePath))
            {
                using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    var result = folderBrowserDialog.ShowDialog();

                    if (result != System.Windows.Forms.DialogResult.OK ||
                        string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                        return;

                    LocalFilePath = folderBrowserDialog.SelectedPath;
                    SavePathLocally(LocalFilePath);
                }
            }

            var localpath = LocalFilePath;

            if (!Directory.Exists(localpath))
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .BradefenPackagePortalViewModel_DownloadSelectedPackages_DerAngegebenePfad0IstNichtVorhandenBitteGebenSieEinenGültigenPfadAn,
                        localpath),
                    LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            var deploymentFileHelper = IoC.Get<DeploymentFileHelper>();
            await deploymentFileHelper.SaveFileLocal(new DeployablePackageSourceDTO()
            {
                Kind = DeployablePackageSourceKind.LOCAL_DISK,
                Path = localpath,
                Password = version.EncryptedFilePassword,
            }, version);

            var sourceFilePath = Path.Combine(localpath, version.EncryptedFileName);
            var destFilePath = Path.Combine(localpath, version.PackageID + @".zip");

            var fileCrypt = new FileCrypt();
            fileCrypt.DecryptFile(sourceFilePath, destFilePath, version.EncryptedFilePassword);

            if (File.Exists(sourceFilePath))
            {
                File.Delete(sourceFilePath);
            }
            
            var exportPath = Path.Combine(localpath, version.PackageID + "_" + version.Version);
            if (Directory.Exists(exportPath))
            {
                exportPath += DateTime.Now.ToString("yyyyMMdd_HHmmss");
            }

            ZipFile.ExtractToDirectory(destFilePath, exportPath);

            if (File.Exists(destFilePath))
            {
                File.Delete(destFilePath);
            }
            
            var info = new DirectoryInfo(exportPath);
            var files = info.GetFiles();

            foreach (var file in files)
            {
                if (file.Extension == ".exe" ||
                    file.Name.Equals("PasswordDecrypter", StringComparison.InvariantCultureIgnoreCase))
                {
                    file.Delete();
                }
            }
            
            // Passes the export folder's full path to Process.Start once cleanup is done.
            System.Diagnostics.Process.Start(info.FullName);
        }

        private async Task ShowKioskDemo()
        {
            // The dialog is skipped when app setting 1656 holds 1, the same value written below
            // when the user ticks NeverShowAgain.
            var hideKioskDemoSetting = (await IoC.Get<IAppSettingsService>().GetAppSettingByI3D(1656)).Data;
            if (hideKioskDemoSetting?.Value == 1)
            {
                return;
            }
            
            var vm = IoC.Get<KioskDemoCreationViewModel>();
            // ShowDialogAsync yields a nullable bool; the check below treats a null result as not
            // confirmed.
            var result = await IoC.Get<IWindowManager>().ShowDialogAsync(vm, settings: WindowSettings.WithSize(1000, 470, 1000, 470));

            // The opt-out is stored whichever way the dialog was closed, before the result is
            // checked.
            if (vm.NeverShowAgain)
            {
                await IoC.Get<IAppSettingsService>().SaveAppSetting(new AppSettingDTO()
                {
                    I3D = 1656,
                    Value = 1
                });
            }

            if (!result.GetValueOrDefault(false))
            {
                return;
            }

            // Demo kiosk jobs are created only when the dialog returned true.
            await _packageSchedulerService.CreateDemoKioskDeployableJobs();
        }
    }
}
