/*
 * View model for the start dashboard. It checks licences and feature flags, compares the running
 * client and web service versions with published version strings, and exposes one command per
 * module whose CanExecute asks the authentication handler for a right. Each right check runs
 * synchronously and is cached in _moduleRights under the module's localized name. Later CanExecute
 * calls reuse that result until a WebServiceChanged message clears the cache and forces the next
 * checks to reload. Initialize reads the cache for its no-rights message, so that message reflects
 * only the checks that have already run. Choosing a module stores it in State and closes the
 * screen with a true result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Logins;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Endpoints;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Localization;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.ViewModels;
using Nito.AsyncEx;
using Application = System.Windows.Application;
using Features = DocuBoard.WPF.Setup.Features;

namespace DocuBoard.WPF.Views.Dashboard
{
    public sealed class DashboardViewModel : Screen, IHandle<WebServiceChanged>
    {
        private readonly ILicenceService _licenceService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAuthenticationHandler _authenticationHandler;

        private CultureInfo? _currentCulture;
        private List<CultureInfo> _languageList = null!;
        private DashboardState _state;
        private bool _hasMonitoringLicense;
        private bool _hasComplianceLicense;
        private bool _hasBradefenUpdater;
        private bool _newVersionAvailable;
        private string _newVersionText = null!;
        private bool _noUser;
        /// <summary>
        /// Cache of right checks keyed by the localized module name; each Can* method adds at most
        /// one entry for its own key.
        /// </summary>
        private List<(string Module, bool HasRight)> _moduleRights;
        private bool _noModuleRights;
        private bool _barIsVisible;
        private bool _noWebserviceConnection;
        /// <summary>
        /// Set by HandleAsync and passed to the next HasRight call only; every Can* method clears
        /// it after one fetch.
        /// </summary>
        private bool _forceReload;

        public DashboardViewModel(
            ILicenceService licenceService,
            IAuthenticationService authenticationService,
            IAuthenticationHandler authenticationHandler)
        {
            _licenceService = licenceService;
            _authenticationService = authenticationService;
            _authenticationHandler = authenticationHandler;

            // The assembly version is appended so the window title shows which client build is
            // running.
            DisplayName = LocalizedStrings.DashboardViewModel_DashboardViewModel_Dashboard + "  " +
                          this.GetType().Assembly.GetName().Version;

            _moduleRights = new List<(string Module, bool HasRight)>();

            // Asset, All and Planner all use CanInventory, so they are enabled or disabled
            // together and share one cached entry.
            AssetCommand = new DelegateCommand(
                AssetImpl,
                CanInventory);

            MonitoringCommand = new DelegateCommand(
                MonitoringImpl,
                CanMonitoring);

            PatchmanagementCommand = new DelegateCommand(
                PatchmanagementImpl,
                CanPatchManagement);

            SecurityCommand = new DelegateCommand(
                SecurityImpl,
                CanSecurity);

            AllCommand = new DelegateCommand(
                AllImpl,
                CanInventory);

            PlannerCommand = new DelegateCommand(PlannerImpl,
                CanInventory);

            SettingsCommand = new DelegateCommand(
                SettingsImpl,
                CanSettings);

            ProductBranding = ProductBrandingConfig.ProductBranding;

            // The saved language is applied before SetLanguageList and SetCurrentCulture run, so
            // those steps can still override it.
            var localInformationService = IoC.Get<ILocalInformationStorageService>();
            CurrentCulture = localInformationService
                .LoadLocalInformation<LocalLanguageInformation>()
                .SelectedLanguage;

            SetLanguageList();

            // Make sure we have the correct culture
            SetCurrentCulture();

            // Subscribing on the UI thread runs HandleAsync on the same thread as the CanExecute
            // checks that read and fill _moduleRights.
            IoC.Get<IEventAggregator>().SubscribeOnUIThread(this);
        }

        public async Task Initialize(bool noUser)
        {
            _noUser = noUser;
            // The compliance licence also counts as present when either of two feature flags is
            // on, not only when the licence service reports it.
            _hasComplianceLicense = _licenceService.CheckLicence(ApplicationKind.BrimevanCompliance.LicenseGuid) ||
                Features.DalrotiaSmallLicense || Features.BrimevanBradefenUpdaterLicense;
            _hasMonitoringLicense = Features.Monitoring;
            _hasBradefenUpdater = Features.BrimevanBradefenUpdaterLicense;

            // Any failure in either version check, such as an unreachable link or an unparsable
            // version string, is treated as having no web service connection.
            try
            {
                await CheckVersions();
            }
            catch
            {
                _noWebserviceConnection = true;
            }

            ShowNoModuleRightsMessage();

            // && binds tighter than ||, so this reads NewVersionAvailable || (NoModuleRights &&
            // !_noWebserviceConnection). For example, with no new version, no rights and a failed
            // connection, the bar stays hidden.
            BarIsVisible = NewVersionAvailable || NoModuleRights && !_noWebserviceConnection;
        }

        public ICommand AssetCommand { get; set; }

        public ICommand MonitoringCommand { get; set; }

        public ICommand PatchmanagementCommand { get; set; }

        public ICommand SecurityCommand { get; set; }

        public ICommand AllCommand { get; set; }

        public ICommand SettingsCommand { get; set; }

        public ICommand PlannerCommand { get; set; }

        public List<CultureInfo> LanguageList
        {
            get => _languageList;
            set
            {
                _languageList = value;
                NotifyOfPropertyChange(() => LanguageList);
            }
        }

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            set
            {
                // This check ends the nested assignment made by SetLanguageList when the culture
                // has not changed, which keeps the setter from recursing indefinitely.
                if (Equals(value, _currentCulture))
                {
                    return;
                }

                _currentCulture = value;
                // A null assignment is stored but changes no thread or resource culture.
                if (_currentCulture is null)
                {
                    return;
                }

                CurrentCulture.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = _currentCulture;
                Thread.CurrentThread.CurrentUICulture = _currentCulture;
                SetLanguageList();
                new LocalizationHelper().SetCulture(_currentCulture);
                SetCurrentUICulture(value);
            }
        }

        /// <summary>
        /// Static copy of the last chosen State, so the choice can be read without a reference to
        /// this instance after the screen closes.
        /// </summary>
        public static DashboardState DashboardState { get; private set; }

        public DashboardState State
        {
            get => _state;
            set
            {
                Set(ref _state, value);
                DashboardState = value;
            }
        }

        public IProductBranding ProductBranding { get; }

        public bool NewVersionAvailable
        {
            get => _newVersionAvailable;
            set => Set(ref _newVersionAvailable, value);
        }

        public string NewVersionText
        {
            get => _newVersionText;
            set => Set(ref _newVersionText, value);
        }

        public bool NoModuleRights
        {
            get => _noModuleRights;
            set => Set(ref _noModuleRights, value);
        }

        public bool BarIsVisible
        {
            get => _barIsVisible;
            set => Set(ref _barIsVisible, value);
        }

        /// <summary>
        /// Throws on network or parse errors instead of handling them, which leaves
        /// NewVersionAvailable unchanged and lets Initialize's catch handle the failure.
        /// </summary>
        private async Task CheckVersions()
        {
            using var webClient = new WebClient();

            // Check dashboard version.
            var currentInventoryVersion = GetType().Assembly.GetName().Version;
            var onlineInventoryVersion =
                new Version(await webClient.DownloadStringTaskAsync(
                    Properties.Settings.Default.DashboardVersionLink));
            var inventoryVersionAvailable = onlineInventoryVersion > currentInventoryVersion;

            // Check web service version.
            var currentWebServiceVersionResult = await _authenticationService.GetWebServiceVersion();
            // The running web service reports its own version string, which is parsed the same way
            // as the downloaded one.
            var currentWebServiceVersion = new Version(currentWebServiceVersionResult.Data);
            var onlineWebServiceVersion =
                new Version(await webClient.DownloadStringTaskAsync(
                    Properties.Settings.Default.WebServiceVersionLink));
            var webServiceVersionAvailable = onlineWebServiceVersion > currentWebServiceVersion;

            NewVersionAvailable = inventoryVersionAvailable || webServiceVersionAvailable;

            // Collects one message per outdated component so that they can be joined with the
            // localized conjunction below.
            var versions = new List<string>();

            if (inventoryVersionAvailable)
            {
                versions.Add(string.Format(LocalizedStrings.DashboardViewModel_CheckVersions_Your_Brimevan_Client_is_of_version____0___,
                    onlineInventoryVersion));
            }

            if (webServiceVersionAvailable)
            {
                versions.Add(string.Format(LocalizedStrings.DashboardViewModel_CheckVersions_Your_Web_service_is_of_version____0___,
                    onlineWebServiceVersion));
            }

            // NewVersionText is only written when something is outdated, so it keeps its previous
            // value otherwise.
            if (NewVersionAvailable)
            {
                NewVersionText = string.Join(LocalizedStrings.DashboardViewModel_CheckVersions__und_, versions) +
                                 LocalizedStrings.DashboardViewModel_CheckVersions__verfügbar__Download_unter_https___zenvirix_de_Downloads;
            }
        }

        private void SetLanguageList()
        {
            // Only German and US English are offered; the list is rebuilt every time the culture
            // changes.
            LanguageList = new List<CultureInfo>
            {
                new("de-de", false),
                new("en-US", false),
            };

            // Contains uses CultureInfo equality, so a different instance with the same name also
            // matches.
            if (LanguageList.Contains(CultureInfo.CurrentUICulture))
            {
                CurrentCulture = CultureInfo.CurrentUICulture;
            }
            else
            {
                CurrentCulture = new("en-US", false);
            }

            CurrentCulture = CultureInfo.CurrentUICulture;
        }

        private void SetCurrentUICulture(CultureInfo cultureInfo)
        {
            // The setter has already given the thread this culture, so it is compared with the one
            // the resources were last switched to. Reference comparison, so an equal culture held
            // in a different instance is still saved and applied.
            var currentCulture = LocalizedStrings.Culture;
            if (!ReferenceEquals(cultureInfo, currentCulture))
            {
                var localInformationService = IoC.Get<ILocalInformationStorageService>();
                // Persists the choice through the same storage service the constructor reads, so
                // it is restored on the next start.
                localInformationService.SaveLocalInformation(new LocalLanguageInformation
                {
                    SelectedLanguage = cultureInfo,
                });

                CultureResources.ChangeCulture(cultureInfo);

                // CurrentUICulture is also set on the dispatcher thread, because the setter only
                // changed the thread that made the assignment.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var newCulture = cultureInfo;
                    CultureInfo.CurrentUICulture = newCulture;
                    return newCulture;
                });
            }
        }

        /// <summary>
        /// Runs on the dispatcher thread so that configuring and loading localization affect the UI
        /// thread's culture before CurrentCulture reads it back.
        /// </summary>
        private void SetCurrentCulture()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var localizationHelper = new LocalizationHelper();
                localizationHelper.ConfigureLocalization();
                localizationHelper.LoadCulture();
                CurrentCulture = CultureInfo.CurrentUICulture;
            });
        }

        private void AssetImpl()
        {
            State = DashboardState.Asset;
            // The close result true tells the caller a module was picked; the caller then reads
            // State. The task is discarded, so close failures are not observed here.
            _ = TryCloseAsync(true);
        }

        private void MonitoringImpl()
        {
            State = DashboardState.Monitoring;
            _ = TryCloseAsync(true);
        }

        /// <summary>
        /// Monitoring requires a successful right check, the monitoring tree feature, and either
        /// the pro-version flag or the monitoring licence.
        /// </summary>
        private bool CanMonitoring()
        {
            if (_noUser)
            {
                return false;
            }

            // A cached answer is returned without another call, so licence or feature changes
            // after the first check are not seen until the cache is cleared.
            if (_moduleRights.Any(x => x.Module == LocalizedStrings.DashboardViewModel_CanMonitoring_Monitoring))
            {
                return _moduleRights
                    .First(x => x.Module == LocalizedStrings.DashboardViewModel_CanMonitoring_Monitoring).HasRight;
            }

            // AsyncContext.Run blocks the calling thread, usually the UI thread during CanExecute,
            // until the right check completes.
            var hasMonitoringRightResult =
                AsyncContext.Run(() => _authenticationHandler.HasRight(20800071, false, null, _forceReload));

            // Only IsSuccess is read: the right counts as granted when the call succeeds.
            var hasRight = hasMonitoringRightResult.IsSuccess
                && Features.MonitoringTree
                && (Features.BrimeVanProVersion || _hasMonitoringLicense);

            _moduleRights.Add((LocalizedStrings.DashboardViewModel_CanMonitoring_Monitoring, hasRight));
            _forceReload = false;
            return hasRight;
        }

        /// <summary>
        /// Inventory needs only the right check; no licence or feature flag is involved.
        /// </summary>
        private bool CanInventory()
        {
            if (_noUser)
            {
                return false;
            }

            if (_moduleRights.Any(x => x.Module == LocalizedStrings.DashboardViewModel_CanInventory_Inventory))
            {
                return _moduleRights.First(x => x.Module == LocalizedStrings.DashboardViewModel_CanInventory_Inventory)
                    .HasRight;
            }

            var result =
                AsyncContext.Run(() => _authenticationHandler.HasRight(20800066, false, null, _forceReload));
            var feature = result.IsSuccess;
            _moduleRights.Add((LocalizedStrings.DashboardViewModel_CanInventory_Inventory, feature));
            _forceReload = false;
            return feature;
        }

        /// <summary>
        /// Unlike the other checks, Settings stays available when there is no user, so it is the
        /// one command usable in that mode.
        /// </summary>
        private bool CanSettings()
        {
            if (_noUser)
            {
                return true;
            }

            if (_moduleRights.Any(x => x.Module == LocalizedStrings.DashboardViewModel_CanSettings_Settings))
            {
                return _moduleRights.First(x => x.Module == LocalizedStrings.DashboardViewModel_CanSettings_Settings)
                    .HasRight;
            }

            // This uses the same right as CanInventory but is cached under its own key, so the
            // right is requested a second time.
            var result =
                AsyncContext.Run(() => _authenticationHandler.HasRight(20800066, false, null, _forceReload));
            var feature = result.IsSuccess;

            _moduleRights.Add((LocalizedStrings.DashboardViewModel_CanSettings_Settings, feature));
            _forceReload = false;

            return feature;
        }

        private bool CanSecurity()
        {
            if (_noUser)
            {
                return false;
            }

            if (_moduleRights.Any(x => x.Module == LocalizedStrings.DashboardViewModel_CanSecurity_Compliance))
            {
                return _moduleRights
                    .First(x => x.Module == LocalizedStrings.DashboardViewModel_CanSecurity_Compliance).HasRight;
            }

            // Compliance is gated only by the antivirus-management right; the compliance licence
            // computed in Initialize is not consulted here.
            var hasCompliancePermission =
                AsyncContext.Run(() => _authenticationHandler.HasRight(Rights.AntivirusManagement, false, null, _forceReload));
            var feature = hasCompliancePermission.IsSuccess;
            _moduleRights.Add((LocalizedStrings.DashboardViewModel_CanSecurity_Compliance, feature));
            _forceReload = false;
            return feature;
        }

        private void PatchmanagementImpl()
        {
            State = DashboardState.Patchmanagement;
            _ = TryCloseAsync(true);
        }

        private bool CanPatchManagement()
        {
            if (_noUser)
            {
                return false;
            }

            if (_moduleRights.Any(x => x.Module == LocalizedStrings.DashboardViewModel_CanPatchManagement_Patchmanagement))
            {
                return _moduleRights
                    .First(x => x.Module == LocalizedStrings.DashboardViewModel_CanPatchManagement_Patchmanagement)
                    .HasRight;
            }

            var hasPatchmanagementPermission =
                AsyncContext.Run(() => _authenticationHandler.HasRight(20800067, false, null, _forceReload));

            // Patch management is available with the pro-version flag or any one of the
            // monitoring, compliance or updater licences, on top of the right check.
            var feature = hasPatchmanagementPermission.IsSuccess && (Features.BrimeVanProVersion || _hasMonitoringLicense || _hasComplianceLicense || _hasBradefenUpdater);

            // The target-typed new builds the same (Module, HasRight) tuple as the other checks.
            _moduleRights.Add(new(LocalizedStrings.DashboardViewModel_CanPatchManagement_Patchmanagement, feature));
            _forceReload = false;
            return feature;
        }

        /// <summary>
        /// When no cached entry grants a right, including when the cache is still empty,
        /// NoModuleRights is set. It is never reset to false here.
        /// </summary>
        private void ShowNoModuleRightsMessage()
        {
            if (_moduleRights.Any(x => x.HasRight))
            {
                return;
            }

            NoModuleRights = true;
        }

        private void SecurityImpl()
        {
            State = DashboardState.Security;
            _ = TryCloseAsync(true);
        }

        private void AllImpl()
        {
            State = DashboardState.All;
            _ = TryCloseAsync(true);
        }

        private void PlannerImpl()
        {
            State = DashboardState.Planner;
            _ = TryCloseAsync(true);
        }

        private void SettingsImpl()
        {
            State = DashboardState.Settings;
            _ = TryCloseAsync(true);
        }

        /// <summary>
        /// Clearing the cache makes every Can* method query again on its next call, and
        /// _forceReload makes the first of those calls bypass any cached rights in the handler.
        /// </summary>
        public Task HandleAsync(WebServiceChanged message, CancellationToken cancellationToken)
        {
            _moduleRights.Clear();
            _forceReload = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Serializable record of the chosen UI language, read by the constructor and written by
    /// SetCurrentUICulture through the local information storage service.
    /// </summary>
    [DataContract]
    public class LocalLanguageInformation : ILocalInformation
    {
        [DataMember] public CultureInfo SelectedLanguage { get; set; }
    }
}
