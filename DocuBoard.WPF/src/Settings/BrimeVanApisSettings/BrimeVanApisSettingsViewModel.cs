/*
 * Hosts one settings page that gathers several integrations, each edited through its own child
 * view model that the constructor creates and that both load and save reach through the bindable
 * properties. Initialize fetches each integration's stored values, some from the app settings
 * service and some from the integration service, in parallel, and hands them to the matching
 * child. AcceptChanges goes the other way: it reads the current values back out of the children,
 * writes them in parallel, saves remote connectivity synchronously, publishes two change events
 * and returns one merged Result. The child properties are the only state shared between loading
 * and saving.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Cvisio;
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo;
using DocuBoard.Common.Helper;
using DocuBoard.Common.LocalizationHelper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.BrimeVanApis;
using DocuBoard.Logging;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.CvisioSettings;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.DocBee;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.FalconSettings;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.IxvivoSettings;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.VendorWarrantySettings;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Bradefen;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanApis.TeamViewer;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.RemoteConnectivity;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.RSO;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.WoasiSettings;
using System.Security.Authentication;
using DocuBoard.WPF.Views.Shell.DirectNow.Event;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings
{
    /// <summary>
    /// Settings page collecting several integrations; each one has a child view model that loads
    /// and saves its own part.
    /// </summary>
    public sealed class BrimeVanApisSettingsViewModel : SettingsPage
    {
        /// <summary>
        /// Source and target of the Woasi, Ixvivo, Cvisio and vendor warranty settings; its calls
        /// return a result whose IsSuccess, Message and Data are checked below.
        /// </summary>
        private readonly IBrimeVanApisService _brimeVanApisService;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Stores the Falcon settings, the Bradefen web service URL, the customer sync flag and the
        /// online base address, and is also handed to the Bradefen child.
        /// </summary>
        private readonly IAppSettingsService _appSettingsService;

        /// <summary>
        /// Backing fields for the child view models; each is exposed through a property of the same
        /// type below.
        /// </summary>
        private WoasiSettingsViewModel _woasiSettingsViewModel;
        private IxvivoSettingsViewModel _ixvivoSettingsViewModel;
        private DocBeeSettingsViewModel _docBeeSettingsViewModel;
        private VendorWarrantySettingsViewModel _vendorWarrantySettingsViewModel;
        private BradefenSettingsViewModel _bradefenSettingsViewModel;
        private RemoteConnectivitySettingsViewModel _remoteConnectivitySettingsViewModel;
        /// <summary>
        /// Used only in AcceptChanges, to publish the change events once saving is done.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Kept only so it can be passed to the Bradefen child.
        /// </summary>
        private readonly IWindowManager _windowManager;
        private CvisioSettingsViewModel _cvisioSettingsViewModel;
        private FalconSettingsViewModel _falconSettingsViewModel;
        private RsoInformationViewModel _rsoInformationViewModel;

        /// <summary>
        /// localInformationStorageService and licenceService are not stored here; they go only to
        /// the remote connectivity child.
        /// </summary>
        public BrimeVanApisSettingsViewModel(IBrimeVanApisService brimeVanApisService,
            IAuthenticationHandler authenticationHandler,
            IAppSettingsService appSettingsService,
            ILocalInformationStorageService localInformationStorageService,
            ILicenceService licenceService, IEventAggregator eventAggregator,
            IWindowManager windowManager) : base(true)
        {

            _eventAggregator = eventAggregator;
            _windowManager = windowManager;
            _brimeVanApisService = brimeVanApisService;
            _authenticationHandler = authenticationHandler;
            _appSettingsService = appSettingsService;
            DisplayName = LocalizedStrings.BrimeVanApisSettingsViewModel_BrimeVanApisSettingsViewModel_Schnittstellen;
            Image = new BitmapImage(ResourceLinks.MonPingIcon32);
            // Children are created up front so the load and save methods can call them directly.
            BradefenSettingsViewModel = new BradefenSettingsViewModel(_windowManager, _appSettingsService);
            // Resolved from the IoC container instead of constructed, so its own dependencies come
            // from the container.
            RsoInformationViewModel = IoC.Get<RsoInformationViewModel>();
            VendorWarrantySettingsViewModel = new VendorWarrantySettingsViewModel();
            FalconSettingsViewModel = new FalconSettingsViewModel();
            WoasiSettingsViewModel = new WoasiSettingsViewModel();
            IxvivoSettingsViewModel = new IxvivoSettingsViewModel();
            CvisioSettingsViewModel = new CvisioSettingsViewModel();
            DocBeeSettingsViewModel = new DocBeeSettingsViewModel();
            ConnectivitySettingsViewModel = new RemoteConnectivitySettingsViewModel(localInformationStorageService,
                licenceService);

            // Blocks until the right check finishes; the page is enabled only when right 20800083
            // is granted.
            var settingsRight = _authenticationHandler.HasRight(20800083).WaitAndUnwrapException();

            // Nothing in this class checks IsEnabled before loading or saving; it only gates the
            // page itself.
            IsEnabled = settingsRight.IsSuccess;
        }

        /// <summary>
        /// Each child property assigns through Set, which raises change notification, so a bound
        /// view follows a replaced child.
        /// </summary>
        public BradefenSettingsViewModel BradefenSettingsViewModel
        {
            get { return _bradefenSettingsViewModel; }
            set { Set(ref _bradefenSettingsViewModel, value); }
        }
        
        public RsoInformationViewModel RsoInformationViewModel
        {
            get { return _rsoInformationViewModel; }
            set { Set(ref _rsoInformationViewModel, value); }
        }

        public FalconSettingsViewModel FalconSettingsViewModel
        {
            get { return _falconSettingsViewModel; }
            set { Set(ref _falconSettingsViewModel, value); }
        }

        public WoasiSettingsViewModel WoasiSettingsViewModel
        {
            get { return _woasiSettingsViewModel; }
            set { Set(ref _woasiSettingsViewModel, value); }
        }

        public IxvivoSettingsViewModel IxvivoSettingsViewModel
        {
            get { return _ixvivoSettingsViewModel; }
            set { Set(ref _ixvivoSettingsViewModel, value); }
        }

        public CvisioSettingsViewModel CvisioSettingsViewModel
        {
            get { return _cvisioSettingsViewModel; }
            set { Set(ref _cvisioSettingsViewModel, value); }
        }

        public DocBeeSettingsViewModel DocBeeSettingsViewModel
        {
            get { return _docBeeSettingsViewModel; }
            set { Set(ref _docBeeSettingsViewModel, value); }
        }

        public VendorWarrantySettingsViewModel VendorWarrantySettingsViewModel
        {
            get { return _vendorWarrantySettingsViewModel; }
            set { Set(ref _vendorWarrantySettingsViewModel, value); }
        }

        /// <summary>
        /// The setter raises no change notification, unlike the others, so replacing the instance
        /// after binding is not seen by the view.
        /// </summary>
        public RemoteConnectivitySettingsViewModel ConnectivitySettingsViewModel
        {
            get { return _remoteConnectivitySettingsViewModel; }
            set { _remoteConnectivitySettingsViewModel = value; }
        }

        /// <summary>
        /// All loads run concurrently and share no state, so their order does not matter;
        /// base.Initialize runs only after every one has finished.
        /// </summary>
        public override async Task Initialize()
        {
            // If one load throws instead of returning a failed result, for example the Falcon or
            // Bradefen reads, which have no try/catch, awaiting Task.WhenAll rethrows and
            // base.Initialize is skipped.
            await Task.WhenAll(GetFalconApiSettings(),
                               LoadBradefenSettings(),
                               LoadWoasiSettings(),
                               LoadWarrantySettings(),
                               LoadIxvivoSettings(),
                               LoadCvisioSettings(),
                               LoadRsoSettings());
            // Called last, so whatever the base does on initialization sees the children already
            // filled.
            await base.Initialize();
        }

        /// <summary>
        /// The returned settings go to the child without a success check, unlike the loads that use
        /// the integration service.
        /// </summary>
        private async Task GetFalconApiSettings()
        {
            var settings = await _appSettingsService.GetFalconApiSettings();
            FalconSettingsViewModel.Initialize(settings);
        }

        private async Task LoadBradefenSettings()
        {
            // The URL and the sync flag are read one after the other inside this task, and then
            // the child's Initialize is awaited so this task ends only when the child is ready.
            var url = await _appSettingsService.GetBradefenWebServiceUrl();
            var useBradefenCustomerSync = await _appSettingsService.GetIsBradefenCustomerSyncEnabled();
            await BradefenSettingsViewModel.Initialize(url, useBradefenCustomerSync);
        }

        private async Task LoadRsoSettings()
        {
            // The stored base address is passed through unchanged; the save method later reads it
            // back from RsoBaseUrl.
            var baseUrl = await _appSettingsService.GetBrimeVanOnlineBaseAddress();
            RsoInformationViewModel.Initialize(baseUrl);
        }

        /// <summary>
        /// On failure the error is logged only and the child keeps its defaults, so a later save
        /// writes those defaults back.
        /// </summary>
        private async Task LoadWoasiSettings()
        {
            var woasiSettings = await _brimeVanApisService.GetWoasiSettings();

            if (!woasiSettings.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Laden der Evaclustery-Konfiguration: " + woasiSettings.Message);
                return;
            }

            // Data is used only after IsSuccess has been checked.
            WoasiSettingsViewModel.Initialize(woasiSettings.Data);
        }

        /// <summary>
        /// Same pattern as the Woasi load: a failed result is logged with its Message and the child
        /// keeps whatever values it had.
        /// </summary>
        private async Task LoadIxvivoSettings()
        {
            var ixvivoSettings = await _brimeVanApisService.GetMonIxvivoSettings();

            if (!ixvivoSettings.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Laden der Ixvivo-Konfiguration: " + ixvivoSettings.Message);
                return;
            }
            IxvivoSettingsViewModel.Initialize(ixvivoSettings.Data);
        }

        /// <summary>
        /// Same pattern again: Data reaches the child only on success.
        /// </summary>
        private async Task LoadCvisioSettings()
        {
            var cvisioSettings = await _brimeVanApisService.GetCvisioSettings();

            if (!cvisioSettings.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Laden der cVisio-Konfiguration: " + cvisioSettings.Message);
                return;
            }
            CvisioSettingsViewModel.Initialize(cvisioSettings.Data);
        }


        private async Task LoadWarrantySettings()
        {
            // The filter is passed new with nothing set on it, and the whole Data of a successful
            // call goes to the child.
            var warrantySettings = await _brimeVanApisService.GetVendorWarrantySettingsByFilter(new VendorWarrantyApiSettingFilter());

            if (!warrantySettings.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Laden der cVisio-Konfiguration: " + warrantySettings.Message);
                return;
            }
            VendorWarrantySettingsViewModel.Initialize(warrantySettings.Data);
        }

        /// <summary>
        /// Saves run concurrently and each returns its own Result, so one failure does not stop the
        /// others; the merged result reports all of them.
        /// </summary>
        public override async Task<Result> AcceptChanges()
        {
            // results holds one Result per task, eight in all, in the order the tasks are listed
            // here, whatever order they finish in. The two Bradefen saves run concurrently against
            // the same service.
            var results = await Task.WhenAll(SaveBradefenCustomerSyncIsEnabled(),
                SaveOrUpdateBradefenWebServiceUrl(),
                SaveFalconSettings(),
                SaveWoasiSettings(),
                SaveVendorWarrantySettings(),
                SaveIxvivoSettings(),
                SaveCvisioSettings(),
                SaveOrUpdateBrimeVanOnlineBaseAddress()
            );

            // Runs synchronously after the async saves and contributes no Result, so a failure
            // here is not in the merged result.
            SaveTeamviewerSettings();
            // Listeners are notified only after all saves have finished, so they read the stored
            // values; this happens even if some saves failed.
            await _eventAggregator.PublishOnUIThreadAsync(new ConnectivityHandler());
            // Each publish is awaited, so WebServiceChanged goes out only after
            // ConnectivityHandler has been published.
            await _eventAggregator.PublishOnUIThreadAsync(new WebServiceChanged());
            // The array from Task.WhenAll is turned into a list for MergeResults.
            return Result.MergeResults(results.ToList());
        }

        /// <summary>
        /// Exceptions are turned into a failed Result so Task.WhenAll in AcceptChanges does not
        /// throw and drop the other results.
        /// </summary>
        private async Task<Result> SaveOrUpdateBradefenWebServiceUrl()
        {
            // The child's WebServiceUrl is read when AcceptChanges starts this task, before the
            // first await, so a later edit during saving is not included.
            try
            {
                await _appSettingsService.SaveOrUpdateBradefenWebServiceUrl(BradefenSettingsViewModel.WebServiceUrl);
                return Result.AsSuccess();
            }
            catch (System.Exception ex)
            {
                return Result.FromException(ex);
            }
        }
        /// <summary>
        /// Same wrapping as the URL save, for the customer sync flag; any exception becomes a
        /// failed Result.
        /// </summary>
        private async Task<Result> SaveBradefenCustomerSyncIsEnabled()
        {
            try
            {
                await _appSettingsService.SaveOrUpdateBradefenCustomerSyncIsEnabled(BradefenSettingsViewModel
                    .UseBradefenCustomerSync);
                return Result.AsSuccess();
            }
            catch (System.Exception ex)
            {
                return Result.FromException(ex);
            }
        }

        /// <summary>
        /// Same wrapping again; the value written is the child's RsoBaseUrl at the time
        /// AcceptChanges starts this task.
        /// </summary>
        private async Task<Result> SaveOrUpdateBrimeVanOnlineBaseAddress()
        {
            try
            {
                await _appSettingsService.SaveOrUpdateBrimeVanOnlineBaseAddress(RsoInformationViewModel.RsoBaseUrl);
                return Result.AsSuccess();
            }
            catch (System.Exception ex)
            {
                return Result.FromException(ex);
            }
        }
        
        /// <summary>
        /// No try/catch here, unlike the address saves, so an exception from this call fails the
        /// whole AcceptChanges await.
        /// </summary>
        private async Task<Result> SaveFalconSettings()
        {
            // The constructor always sets this child, so it can be null only if the property is
            // later set to null.
            if (FalconSettingsViewModel == null)
                return Result.AsSuccess();
            // Four child values are copied into a new DTO; the child's Url is stored as
            // FalconNestUrl.
            await _appSettingsService.SaveFalconApiSettings(new FalconApiSettingsDTO
            {
                FalconNestUrl = FalconSettingsViewModel.Url,
                Token = FalconSettingsViewModel.Token,
                TokenSecret = FalconSettingsViewModel.TokenSecret,
                IsFalconManagementUiActive = FalconSettingsViewModel.IsFalconManagementUiActive
            });
            return Result.AsSuccess();
        }
        /// <summary>
        /// A missing child counts as success so Result.MergeResults is not blocked by an
        /// integration that was never set up.
        /// </summary>
        private async Task<Result> SaveWoasiSettings()
        {
            if (WoasiSettingsViewModel == null)
                return Result.AsSuccess();

            // GetSettings builds the DTO from the child's current values at the time of the call.
            var res = await _brimeVanApisService.SaveOrUpdateWoasiSettings(WoasiSettingsViewModel.GetSettings());
            if (!res.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Speichern der Evaclustery-Konfiguration: " +
                                                          res.Message);
            }
            // The service result is returned unchanged, failure included, so its Message also
            // reaches the merged result.
            return res;
        }
        private async Task<Result> SaveCvisioSettings()
        {
            if (CvisioSettingsViewModel == null)
                return Result.AsSuccess();

            // A failed save is logged and then returned, as in the Woasi save.
            var res = await _brimeVanApisService.SaveOrUpdateCvisioSettings(CvisioSettingsViewModel.GetSettings());
            if (!res.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Speichern der cVisio-Konfiguration: " +
                                                          res.Message);
            }
            return res;
        }
        private async Task<Result> SaveIxvivoSettings()
        {
            if (IxvivoSettingsViewModel == null)
                return Result.AsSuccess();

            // A failed save is logged and then returned, as in the Woasi save.
            var res = await _brimeVanApisService.SaveOrUpdateMonIxvivoSettings(IxvivoSettingsViewModel.GetSettings());
            if (!res.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Speichern der Ixvivo-Konfiguration: " +
                                                          res.Message);
            }
            return res;
        }
        /// <summary>
        /// Returns success when the child is null.
        /// </summary>
        private async Task<Result> SaveVendorWarrantySettings()
        {
            if (VendorWarrantySettingsViewModel == null)
                return Result.AsSuccess();

            // The child's GetSettings supplies the DTO; a failed save is logged and returned so it
            // reaches the merged result.
            var res = await _brimeVanApisService.SaveOrUpdateVendorWarrantySettings(VendorWarrantySettingsViewModel.GetSettings());
            if (!res.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Speichern der Ixvivo-Konfiguration: " +
                                                          res.Message);
            }
            return res;
        }

        /// <summary>
        /// Returns nothing and is not awaited, so AcceptChanges cannot tell whether this save
        /// worked.
        /// </summary>
        private void SaveTeamviewerSettings()
        {
            if (ConnectivitySettingsViewModel == null)
                return;
            // The child does its own saving; with no child, the save is skipped without a message.
            ConnectivitySettingsViewModel.SaveConnectivitySettings();
        }

        /// <summary>
        /// Search terms for locating this page in the settings list.
        /// </summary>
        protected override string[] GetTags()
        {
            // The last tag is a literal and not a localized string, so it is the same in every UI
            // language.
            return new[]
            {
                LocalizedStrings.BrimeVanApisSettingsView_GetTags_Schnittstellen,
                LocalizedStrings.OrgOverviewDetail_Tab_Kunde,
                LocalizedStrings.BrimeVanApisSettingsViewModel_AcceptChanges_Falcon,
                LocalizedStrings.BrimeVanApisSettingsView_GetTags_Warranty,
                LocalizedStrings.ImprovedDevExpress_GridTotalTitleDefaultValue_Summe,
                LocalizedStrings.DocBeeSettingsViewModel_Woasi,
                LocalizedStrings.Status_Running,
                LocalizedStrings.Ixvivo,
                LocalizedStrings.ConfigurationGeneral_Cvisio,
                "DocBee"
            };
        }
    }
}
