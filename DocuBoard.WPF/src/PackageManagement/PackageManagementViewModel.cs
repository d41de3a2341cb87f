/*
 * Backs the package management screen: it loads deployable packages from the package manager
 * service into a bindable list, and lets the user create, save and delete packages and their
 * versions, download selected packages to a chosen folder and start a portal sync. A polling loop
 * started on each activation asks the asset management server every ten seconds whether a package
 * sync is running, and the list is reloaded whenever that flag turns from true to false. Selecting
 * a package starts loading its versions. Saving a package reloads the whole list and reselects the
 * package by its id. Deactivation or disposal ends the polling loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PackageManagement.BradefenPortal;
using DocuBoard.WPF.Views.PackageManagement.NewPackagesView;
using DocuBoard.WPF.Views.PackageManagement.Package;
using PackageViewModel = DocuBoard.WPF.Views.PackageManagement.Package.PackageViewModel;
using DocuBoard.WPF.Views.PackageManagement.SelectPackageSource;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.PackageManagement
{
    /// <summary>
    /// Conducts the package management pages with one page active at a time, and holds the package
    /// list that all commands work on.
    /// </summary>
    public sealed class PackageManagementViewModel : Conductor<PackageManagementPage>.Collection.OneActive, IDisposable
    {
        /// <summary>
        /// Re-entrancy guard for LoadPackages, so a second call made while a load is in flight
        /// returns at once instead of clearing and filling the list twice.
        /// </summary>
        private bool _isLoadingPackages;
        private readonly IEmployeeService _employeeService;
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IWindowManager _windowManager;
        public readonly IAssetManagementServerService AssetManagementServerService;
        private BindableCollection<PackageViewModel> _packages;
        private PackageViewModel _selectedPackage;
        private List<PackageViewModel> _selectedPackages;
        /// <summary>
        /// Last known server sync state; the property setter reloads the package list when this
        /// goes from true to false.
        /// </summary>
        private bool _isDeployablePackageSyncRunning;
        /// <summary>
        /// Set on deactivation and Dispose; the polling loop checks it before each poll.
        /// </summary>
        private bool _stopMethods;
        /// <summary>
        /// Incremented by each start of RefreshSyncStatus, so only the loop holding the newest
        /// number keeps polling.
        /// </summary>
        private int _refreshGeneration;

        public PackageManagementViewModel(IEventAggregator eventAggregator, IMessageManager messageManager, IWindowManager windowManager,
                                          IPackageManagerService packageManagerService, IEmployeeService employeeService, IAssetManagementServerService assetManagementServerService)
        {
            DisplayName = LocalizedStrings.PatchShellView_PaketManager;
            Packages = new BindableCollection<PackageViewModel>();

            _messageManager = messageManager;
            _windowManager = windowManager;
            _packageManagerService = packageManagerService;
            _employeeService = employeeService;
            AssetManagementServerService = assetManagementServerService;
            SelectedPackages = new List<PackageViewModel>();

            InitializeCommands();
            // The field is set directly rather than through the property, so the setter does not
            // start a second load here; the first poll reporting false later triggers a reload
            // through the setter.
            _isDeployablePackageSyncRunning = true;
            LoadPackages().Forget();
            eventAggregator.SubscribeOnPublishedThread(this);
        }

        public ICommand SyncPackagesFromPortalServiceCommand { get; private set; }
        public ICommand NewPackageCommand { get; private set; }
        public ICommand DeletePackageCommand { get; private set; }
        public ICommand SavePackageCommand { get; private set; }
        public ICommand NewVersionCommand { get; private set; }
        public ICommand DeleteVersionCommand { get; private set; }
        public ICommand SaveVersionCommand { get; private set; }
        public ICommand DownloadSelectedPackagesCommand { get; private set; }
        public ICommand ExportBradefenPackagesCommand { get; private set; }

        public BindableCollection<PackageViewModel> Packages
        {
            get => _packages;
            set => Set(ref _packages, value);
        }


        public PackageViewModel SelectedPackage
        {
            get => _selectedPackage;
            set
            {
                Set(ref _selectedPackage, value);
                // Version loading is started but not awaited, so Versions may still be unloaded
                // right after a selection; DownloadSelectedPackages therefore loads them itself
                // when they are null.
                SelectedPackage?.LoadVersions();
            }
        }


        public List<PackageViewModel> SelectedPackages
        {
            get => _selectedPackages;
            set => Set(ref _selectedPackages, value);
        }

        public bool IsDeployablePackageSyncRunning
        {
            get => _isDeployablePackageSyncRunning;
            set
            {
                // Without this guard every poll reporting false would reload the whole list; only
                // a real change passes.
                if (_isDeployablePackageSyncRunning == value)
                {
                    return;
                }

                _isDeployablePackageSyncRunning = value;
                
                // A finished sync may have brought new packages, so the list is fetched again.
                if (!_isDeployablePackageSyncRunning)
                {
                    LoadPackages().Forget();
                }

                NotifyOfPropertyChange(() => IsDeployablePackageSyncRunning);
            }
        }

        protected override Task OnDeactivateAsync(bool close, CancellationToken token)
        {
            // The polling loop sees this flag after its current ten-second wait and ends.
            _stopMethods = true;
            return base.OnDeactivateAsync(close, token);
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Clears the stop flag and starts a new loop. If the old loop is still waiting, it
            // gets the older generation number and exits when it wakes, e.g. first activation has
            // generation 1, a quick reactivation takes 2, and the old loop sees 1 != 2 and stops.
            _stopMethods = false;
            RefreshSyncStatus().Forget();
            await base.OnActivateAsync(token);
        }
        
        private void InitializeCommands()
        {
            SyncPackagesFromPortalServiceCommand = new AsyncCommand(DoSyncPackagesFromPortalServiceCommand);
            NewPackageCommand = new DelegateCommand(DoNewPackageCommand);
            DeletePackageCommand = new AsyncCommand(DoDeletePackageCommand);
            SavePackageCommand = new AsyncCommand(DoSavePackageCommand);
            NewVersionCommand = new DelegateCommand(DoNewVersionCommand);
            DeleteVersionCommand = new AsyncCommand(DoDeleteVersionCommand);
            SaveVersionCommand = new AsyncCommand(DoSaveVersionCommand);
            DownloadSelectedPackagesCommand = new AsyncCommand(DownloadSelectedPackages, CanDownloadSelectedPackages);
            ExportBradefenPackagesCommand = new AsyncCommand(ExportBradefenPackages);
        }

        private async Task ExportBradefenPackages()
        {
            // The portal view model is resolved from the container and initialized before the
            // modal dialog is shown.
            var exportBradefenViewModel = IoC.Get<BradefenPackagePortalViewModel>();
            await exportBradefenViewModel.Initialize();
            var settings = WindowSettings.WithSize(1200, 700, 424, 160);
            await _windowManager.ShowDialogAsync(exportBradefenViewModel, settings: settings);
        }

        private bool CanDownloadSelectedPackages()
        {
            // Can-execute predicate of DownloadSelectedPackagesCommand; it reads the current
            // SelectedPackages list, whether replaced or filled elsewhere.
            return SelectedPackages.Count != 0;
        }

        private async Task DownloadSelectedPackages()
        {
            var packageSource = IoC.Get<SelectPackageSourceViewModel>();

            var settings = WindowSettings.WithSize(424, 212, 424, 212);
            var isOk = await _windowManager.ShowDialogAsync(packageSource, settings: settings);
            // The dialog result is a nullable bool, so only an explicit false cancels; a null
            // result continues with the download.
            if (isOk == false) return;

            // The whole run is cancelled if the chosen target folder does not exist, before any
            // package is touched.
            if (!System.IO.Directory.Exists(packageSource.SelectedSource.Path))
            {
                _messageManager.ShowError($"{LocalizedStrings.PackageManagementViewModel_DownloadSelectedPackages_DerFolgendePfadWurdeNichtGefunden}\n{packageSource.SelectedSource.Path}", LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }


            // Failures per version are collected here and reported together in one message after
            // all packages have been tried.
            List<string> errors = new List<string>();
            foreach (var package in SelectedPackages)
            {
                // Versions are loaded on demand for packages whose versions were never loaded
                // through selection.
                if (package.Versions == null)
                {
                    await package.LoadVersions();
                }

                if (package.Versions != null)
                {
                    List<BL.VariableWizard.WizardData.Deployment.Version.VersionViewModel> versions = new List<BL.VariableWizard.WizardData.Deployment.Version.VersionViewModel>();
                    // The newest version is found by sorting the versions in descending version
                    // order and taking the first one.
                    if (PackageDownloadOption.DownloadNewestVersion == packageSource.SelectedDownloadOption)
                    {
                        // With DownloadNewestVersion, a package without versions adds nothing.
                        versions.AddRange(BL.VariableWizard.WizardData.Deployment.Version.VersionViewModel.OrderByVersionDescending(package.Versions).Take(1));
                    }
                    else if (PackageDownloadOption.DownloadAllVersions == packageSource.SelectedDownloadOption)
                    {
                        versions.AddRange(package.Versions);
                    }
                    else
                    {
                        // An unknown download option ends the whole run, and no collected error is
                        // reported.
                        _messageManager.ShowError(LocalizedStrings.PackageManagementViewModel_DownloadSelectedPackages_DieAusgewähleDownloadoptionIstUngültig, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    foreach (var version in versions)
                    {
                        // A new file helper is resolved for each version and disposed right after
                        // its save call.
                        var fileHelper = IoC.Get<DeploymentFileHelper>();
                        var result = await fileHelper.SaveFileLocal(packageSource.SelectedSource, version);
                        fileHelper.Dispose();
                        if (result.IsError)
                        {
                            // Each entry reads like "PackageID - Version -> message", one line per
                            // failed version in the final message.
                            errors.Add($"{version.PackageID} - {version.Version} -> {result.Message}");
                        }
                    }
                }
            }

            if (errors.Count > 0)
            {
                _messageManager.ShowError($"{LocalizedStrings.PackageManagementViewModel_DownloadSelectedPackages_FolgendePaketeKonntenAusFolgendenGründenNichtHeruntergeladenWerden}\n{string.Join("\n", errors)}", LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        

        public async Task DoSyncPackagesFromPortalServiceCommand()
        {
            // Marks the sync as running at once, so the UI reflects it before the first poll;
            // since the value is true, the setter starts no reload.
            IsDeployablePackageSyncRunning = true;
            // The last sync date is read before syncing, so that afterwards GetUpdatedVersions
            // returns the versions changed since the previous sync.
            var lastSyncDate = await AssetManagementServerService.GetLastSyncDate();
            await AssetManagementServerService.SyncDeployablePackages();
            // If the last sync date could not be read, the sync still runs but no list of updated
            // versions is shown.
            if (lastSyncDate.IsSuccess)
            {
                var updatedVersions = await AssetManagementServerService.GetUpdatedVersions(lastSyncDate.Data.LastSyncDate);
                if (updatedVersions.IsSuccess && updatedVersions.Data.Any())
                {
                    var settings = WindowSettings.WithSize(500, 600, 500, 300);
                    // Shown as a non-modal window, and only when at least one updated version came
                    // back.
                    await _windowManager.ShowWindowAsync(new FreshSyncedPackagesViewModel(updatedVersions.Data), settings: settings);
                }
            }
        }
        
        private async Task RefreshSyncStatus()
        {
            // An error message is shown at most once per loop run, so a failing server does not
            // open a message box every ten seconds.
            bool errorShown = false;
            var generation = ++_refreshGeneration;
            while (!_stopMethods && generation == _refreshGeneration)
            {
                var getSyncStatus = await GetSyncStatus();
                if (getSyncStatus.IsError && !errorShown)
                {
                    _messageManager.ShowError(getSyncStatus.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    errorShown = true;
                }
                
                // Every pass writes the result into the property, whose setter reloads the list on
                // a change from true to false.
                IsDeployablePackageSyncRunning = getSyncStatus.Data;
                await Task.Delay(10_000);
            }
        }

        public Task<Result<bool>> GetSyncStatus()
        {
            return AssetManagementServerService.IsDeployablePackageSyncRunning();
        }

        public void DoNewPackageCommand()
        {
            // The new package has id 0, which the delete command treats as not yet stored on the
            // server; it exists only locally until saved.
            var newPackage = new PackageViewModel(new DeployablePackageDTO { PackageName = string.Empty, Vendor = string.Empty, Description = string.Empty }, _employeeService);
            Packages.Add(newPackage);
            SelectedPackage = newPackage;
        }

        public async Task DoDeletePackageCommand()
        {
            if (SelectedPackage != null)
            {
                // A package with id 0 was never stored, so it is only removed from the list
                // without a server call.
                if (SelectedPackage._packageI3D != 0)
                {
                    // The tags are sent along with the id, with a null tag list turned into an
                    // empty one.
                    var result = await _packageManagerService.DeleteDeployablePackage(new DeployablePackageDTO
                    {
                        I3D = SelectedPackage._packageI3D,
                        Tags = SelectedPackage.Tags.EmptyIfNull().Select(f => new DeployablePackageTagDTO { Tag = f, PackageI3D = SelectedPackage._packageI3D }).ToList()
                    });
                    if (result.IsSuccess)
                    {
                        // The package leaves the list only after the server confirms the delete;
                        // on failure it stays and the message is shown.
                        Packages.Remove(SelectedPackage);
                    }
                    else
                    {
                        _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_DoDeletePackageCommand_DasAusgewähltePaketKonnteNichtGelöschtWerden}{Environment.NewLine}{result.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
                else
                {
                    Packages.Remove(SelectedPackage);
                }
            }
        }

        public async Task DoSavePackageCommand()
        {
            try
            {
                // Missing timestamps (DateTime.MinValue) are filled with the local current time
                // before sending, so a new package gets both set to the same moment.
                if (SelectedPackage.ChangedAt == DateTime.MinValue)
                {
                    SelectedPackage.ChangedAt = DateTime.Now;
                }

                if (SelectedPackage.CreatedAt == DateTime.MinValue)
                {
                    SelectedPackage.CreatedAt = DateTime.Now;
                }

                // Null text fields are sent as empty strings; the package id decides on the server
                // side between insert and update.
                var result = await _packageManagerService.SaveOrUpdateDeployablePackage(new DeployablePackageDTO
                {
                    I3D = SelectedPackage._packageI3D,
                    PackageName = SelectedPackage.Name ?? string.Empty,
                    Vendor = SelectedPackage.Vendor ?? string.Empty,
                    Description = SelectedPackage.Description ?? string.Empty,
                    CreatedByI3D = SelectedPackage.CreatedByI3D,
                    CreatedAt = SelectedPackage.CreatedAt,
                    ChangedByI3D = SelectedPackage.ChangedByI3D,
                    ChangedAt = SelectedPackage.ChangedAt,
                    Tags = SelectedPackage.Tags.EmptyIfNull().Select(f => new DeployablePackageTagDTO { Tag = f, PackageI3D = SelectedPackage._packageI3D }).ToList()
                });

                // A failed save is reported, but the list is still reloaded below.
                if (result.IsError)
                {
                    _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_DoSavePackageCommand_DasAusgewähltePacketKonnteNichtGespeichertWerden}{Environment.NewLine}{result.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // The id is taken before reloading because LoadPackages builds new package view
                // models, and the selection has to be found again by id.
                var atIndex = SelectedPackage._packageI3D;

                await LoadPackages();

                // A package saved with id 0 is not reselected; otherwise First throws if the id is
                // not in the reloaded list, and that exception reaches the catch block below.
                if (atIndex != 0)
                {
                    SelectedPackage = Packages.First(f => f._packageI3D == atIndex);
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.PackageManagementViewModel_DoSavePackageCommand_FehlerBeimSpeichernDesPaketes, ex);
                _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_DoSavePackageCommand_DasAusgewähltePacketKonnteNichtGespeichertWerden}{Environment.NewLine}{ex.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private async Task LoadPackages()
        {
            if(_isLoadingPackages)return;
            _isLoadingPackages = true;

            // The list is cleared before the fetch, so it stays empty while loading and after a
            // failed load.
            Packages.Clear();
            var packages = await _packageManagerService.GetDeployablePackages(new DeployablePackageFilter());
            if (packages.IsError || packages.Data == null)
            {
                _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_LoadPackages_BeimLadenDerPaketeIstEinFehlerAufgetreten}{Environment.NewLine}{packages.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                // The guard is reset on the error path as well, or every later load would return
                // at once.
                _isLoadingPackages = false;
                return;
            }

            foreach (var package in packages.Data)
            {
                // Each DTO gets a fresh view model, so references to previously loaded packages no
                // longer point into the list.
                var viewModel = new PackageViewModel(package, _employeeService);
                Packages.Add(viewModel);
            }

            _isLoadingPackages = false;
        }

        public void DoNewVersionCommand()
        {
            if (SelectedPackage == null)
            {
                return;
            }

            // The new version is added only locally with empty text and is stored only when the
            // save version command runs.
            var newVersion = new BL.VariableWizard.WizardData.Deployment.Version.VersionViewModel(new DeployablePackageVersionDTO { Version = string.Empty, PackageID = string.Empty });
            SelectedPackage.Versions.Add(newVersion);
            SelectedPackage.SelectedVersion = newVersion;
        }

        public async Task DoDeleteVersionCommand()
        {
            if (SelectedPackage != null && SelectedPackage.SelectedVersion != null)
            {
                var result = await _packageManagerService.DeleteDeployablePackageVersion(new DeployablePackageVersionFilter
                {
                    PackageVersionI3Ds = Zenvirix.MVVM.Util.Util.Extensions.ListExtensions.ObjectToList(SelectedPackage.SelectedVersion.I3D)
                });
                if (result.IsSuccess)
                {
                    // The version leaves the local list only after the server confirms the delete.
                    SelectedPackage.Versions.Remove(SelectedPackage.SelectedVersion);
                }
                else
                {
                    _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_DoDeleteVersionCommand_DieAusgewählteVersionKonnteNichtGelöschtWerden}{Environment.NewLine}{result.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        public async Task DoSaveVersionCommand()
        {
            try
            {
                var result = await _packageManagerService.SaveOrUpdateDeployablePackageVersion(new DeployablePackageVersionDTO
                {
                    I3D = SelectedPackage.SelectedVersion.I3D,
                    PackageI3D = SelectedPackage._packageI3D,
                    PackageID = SelectedPackage.SelectedVersion.PackageID,
                    Version = SelectedPackage.SelectedVersion.Version,
                    ChangedAt = SelectedPackage.SelectedVersion.ChangedAt,
                    ChangedByI3D = SelectedPackage.SelectedVersion.ChangedBy?.I3D ?? 0,
                    CreatedAt = SelectedPackage.SelectedVersion.CreatedAt,
                    CreatedByI3D = SelectedPackage.SelectedVersion.CreatedBy?.I3D ?? 0
                });
                if (result.IsError)
                {
                    _messageManager.Show($"{LocalizedStrings.PackageManagementViewModel_DoSaveVersionCommand_DieAusgewählteVersionKonnteNichtGespeichertWerden}{Environment.NewLine}{result.Message}", LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, including a missing selected package or version, are only
                // logged; no message is shown to the user.
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.PackageManagementViewModel_DoSaveVersionCommand_BeimSpeichernIstEinFehlerAufgetreten, ex);
            }
        }

        public void Dispose()
        {
            // Only stops the polling loop at its next check; the rest of the instance stays as it
            // is.
            _stopMethods = true;
        }
    }
}
