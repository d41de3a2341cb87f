/*
 * Starts the WPF application through Caliburn.Micro and runs its startup sequence. The constructor
 * sets process-wide defaults and calls Initialize, which leads Caliburn into Configure: a Castle
 * Windsor container is filled from installers in five assemblies, and AutoMapper profiles are
 * registered. Caliburn's service lookups are then routed to that container. OnStartup handles
 * command-line switches, then works through a splash screen, theme, culture, database check and
 * web service sign-in. It ends in either a standalone check-results window or the dashboard dialog
 * followed by the main shell, and closing the shell with true loops back to the dashboard.
 */
using AutoMapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Caliburn.Micro;
using CometBackupApi.Services.Comet;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Ribbon.Customization;
using DevExpress.Xpf.Ribbon.Serialization;
using DocuBoard.Api;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.Windsor;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.DAL.Databases;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Exceptions;
using DocuBoard.WPF.Exceptions.Handlers;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using ProcessHelper = RMM.Checks.Shared.ProcessHelper;
using DocuBoard.WPF.Helpers.Exception;
using DocuBoard.WPF.Localization;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Styles;
using DocuBoard.WPF.Styles.AppTheme;
using DocuBoard.WPF.Views.CantStart;
using DocuBoard.WPF.Views.Client;
using DocuBoard.WPF.Views.CometBackup.Helper;
using DocuBoard.WPF.Views.Dashboard;
using DocuBoard.WPF.Views.Monitoring;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.SeperatedWindow;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.Settings.Design;
using DocuBoard.WPF.Views.Settings.PortalWebservice;
using DocuBoard.WPF.Views.Shell;
using DocuBoard.WPF.Views.Start.SplashScreen;
using Microsoft.CSharp.RuntimeBinder;
using Zenvirix.Controls.Helper;
using DocuBoard.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Contracts;
using DocuBoard.DataObjects.Entities.CometBackup;
using DocuBoard.DataObjects.Enums;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Microsoft.VisualStudio.Threading;
using DocuBoard.Api.Asset.Services;
using Bradefen.Controls.Documentation;
using DevExpress.Mvvm.Native;
using Bradefen.Interfaces.Administration.Connections;
using System.Threading;
using beltetra;
using DevExpress.Xpf.Layout.Serialization;

namespace DocuBoard.WPF
{
    /// <summary>
    /// Caliburn bootstrapper whose service location is backed by the Windsor container built in
    /// Configure; the application stays in explicit shutdown mode until a main window takes over.
    /// </summary>
    public class Bootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Created in Configure and used by nearly every method here, so nothing may resolve
        /// services before Initialize has run; disposed in OnExit.
        /// </summary>
        private WindsorContainer _container;
        /// <summary>
        /// Set in InitializeEventAggregator and captured by the TicketManager handler registered
        /// there.
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// True when the stored sign-in returned an error or threw; passed to the dashboard and
        /// shell on every run.
        /// </summary>
        private bool _noUser;

        /// <summary>
        /// base(true) makes Caliburn attach to the current Application's startup, exit and
        /// unhandled-exception events. Initialize comes last because it calls Configure and starts
        /// the runtime, so the static TreeList flag and the protocol set must already be in place.
        /// </summary>
        public Bootstrapper() : base(true)
        {
            TreeListDataController.DisableThreadingProblemsDetection = true;
            SetDefaultSecurityProtocols();

            Initialize();
        }

        protected override void Configure()
        {
            _container = new WindsorContainer();
            _container.Install(FromAssembly.This());
            _container.Install(FromAssembly.Containing(typeof(IDocumentationPageDialogManager)));
            _container.Install(FromAssembly.Containing(typeof(BradefenInstaller)));
            _container.Install(FromAssembly.Containing(typeof(Zenvirix.DevExpressControls.Controls.DirectNow.MainView.DirectNowMainViewModel)));
            _container.Install(FromAssembly.Containing(typeof(CometService)));
            // Lets constructors take arrays or IEnumerable of every registered implementation of a
            // service; false means no empty collection is supplied when nothing is registered.
            _container.Kernel.Resolver.AddSubResolver(new CollectionResolver(_container.Kernel, false));


            // Every type in this assembly that derives from Profile is instantiated through
            // Activator.CreateInstance, so an abstract profile or one without a public
            // parameterless constructor makes startup throw here.
            IEnumerable<Type> configInstances = typeof(Bootstrapper).Assembly.GetTypes().Where(x => typeof(Profile).IsAssignableFrom(x));
            // Configures the static AutoMapper instance once for the whole process.
            Mapper.Initialize(configuration =>
            {
                foreach (Type type in configInstances)
                {
                    configuration.AddProfile(Activator.CreateInstance(type) as Profile);
                }
            });
            DXConventions.Install();
        }
        /// <summary>
        /// Lists the same five assemblies that Configure installs from; Caliburn searches these for
        /// views and view models, so an assembly added to one list usually belongs in the other.
        /// </summary>
        protected override IEnumerable<Assembly> SelectAssemblies()
        {
            return new[]
            {
                Assembly.GetAssembly(typeof(Bootstrapper)),
                Assembly.GetAssembly(typeof(IDocumentationPageDialogManager)),
                Assembly.GetAssembly(typeof(BradefenInstaller)),
                Assembly.GetAssembly(typeof(Zenvirix.DevExpressControls.Controls.DirectNow.MainView.DirectNowMainViewModel)),
                Assembly.GetAssembly(typeof(CometService))
            };
        }

        /// <summary>
        /// Windsor is asked first; Caliburn's default lookup is used only when no component is
        /// registered for the type, and the key is ignored whenever Windsor resolves.
        /// </summary>
        protected override object GetInstance(Type service, string key)
        {
            return _container.Kernel.HasComponent(service) ? _container.Resolve(service) : base.GetInstance(service, key);
        }

        /// <summary>
        /// Same routing as GetInstance: all registered implementations come from Windsor, otherwise
        /// from Caliburn's default.
        /// </summary>
        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            return _container.Kernel.HasComponent(service) ? _container.ResolveAll(service).Cast<object>() : base.GetAllInstances(service);
        }

        /// <summary>
        /// Property injection: each public writable instance property whose type is registered in
        /// Windsor is set to a freshly resolved instance, overwriting any value it already had.
        /// </summary>
        protected override void BuildUp(object instance)
        {
            foreach (var property in instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(f => f.CanWrite && _container.Kernel.HasComponent(f.PropertyType)))
                property.SetValue(instance, _container.Resolve(property.PropertyType));
        }

        /// <summary>
        /// async void: Caliburn regains control at the first await, and later exceptions are raised
        /// on the dispatcher, where OnUnhandledException receives them.
        /// </summary>
        protected override async void OnStartup(object sender, StartupEventArgs e)
        {
            await OnStartupAsync(sender, e);
        }

        /// <summary>
        /// Static so the one Locator is shared; LoadAssemblies installs it with the application
        /// directory.
        /// </summary>
        private static readonly Locator Loc = new Locator();

        /// <summary>
        /// Checks the current Windows token for the Administrators role; under UAC a non-elevated
        /// administrator gets false.
        /// </summary>
        private bool IsAdministrator()
        {
            using var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Quotes one argument so the standard Windows command-line parser returns it unchanged.
        /// For example, an empty value gives "", and my dir\ gives "my dir\\".
        /// </summary>
        private static string QuoteCommandLineArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }

            // Values without whitespace or a double quote are passed through as is, e.g.
            // C:\tools\app.exe.
            if (value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
            {
                return value;
            }

            // Backslashes are only counted at first, because whether they must be doubled depends
            // on the character that follows them.
            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // Before a quote, each pending backslash is doubled and one more escapes the
                    // quote itself. Tracing a\"b: a is copied, one backslash is counted, then
                    // three backslashes and the quote are written, giving "a\\\"b".
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal to the parser and are copied
                    // unchanged.
                    builder.Append('\\', backslashes);
                }

                builder.Append(c);
                backslashes = 0;
            }

            // Trailing backslashes are doubled so the closing quote is not read as escaped.
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }


        /// <summary>
        /// Runs the startup steps in order; most depend on earlier ones, such as the culture and
        /// exception handlers being set before the database check and sign-in.
        /// </summary>
        protected async Task OnStartupAsync(object sender, StartupEventArgs e)
        {
            // Keeps the application alive while the splash screen and dialogs open and close
            // before any main window exists.
            Application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            ServicePointManager.Expect100Continue = true;
            // Replaces the combined protocol set chosen in the constructor with TLS 1.2 alone for
            // the rest of the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var arguments = Environment.GetCommandLineArgs();
            // The marker from beltetra.iid.CCC() is matched as a case-insensitive substring of any
            // argument; without it, ProtocolHelper.CheckZenviRixProtocol runs, but only in an
            // elevated process.
            if (!arguments.Any(x => (x.ToLower().Contains(beltetra.iid.CCC().ToLower()))))
            {
                if (IsAdministrator())
                {
                    new ProtocolHelper().CheckZenviRixProtocol();
                }
            }
            else
            {
                // The first argument containing the marker goes to ProtocolHelper.GetParameter;
                // only a SupRemoInformationDTO result takes the remote-control path, and any other
                // result continues the normal start.
                object remoteCall = new ProtocolHelper().GetParameter(arguments.FirstOrDefault(x => x.ToLower().Contains(beltetra.iid.CCC().ToLower())));
                if (remoteCall is SupRemoInformationDTO supRemoInformationDto)
                {
                    string supremoPath = new SupRemoRemoteControlHelper().GetSupremoPath();
                    if (!String.IsNullOrWhiteSpace(supremoPath))
                    {
                        // RemoteID must parse as an int or int.Parse throws, and the password is
                        // quoted so spaces and quotes survive. The process is started without
                        // being awaited.
                        ProcessHelper.RunProcess(supremoPath,
                            $@"{int.Parse(supRemoInformationDto.RemoteID)} -s {QuoteCommandLineArgument(supRemoInformationDto.RemotePassword)} -f 1", CancellationToken.None).Forget();
                    }

                    // After the remote-control hand-off the application exits even when no Supremo
                    // path was found, so no window is shown.
                    Application.Shutdown();
                    return;
                }
            }
            // Detection uses a substring match but the index lookup needs an exact match, so an
            // argument that only contains the switch gives -1 and nothing is set. For example,
            // with the switch at index 1 and three arguments, arguments[2] is used with
            // surrounding quotes trimmed, while with two arguments it is ignored.
            if (arguments.Any(x => x.Contains(beltetra.iid.CgK())))
            {
                var index = arguments.IndexOf(x => x == beltetra.iid.CgK());
                if (index >= 0 && arguments.Length > index + 1)
                {
                    var alternativeWasabiServer = arguments[index + 1];
                    RmmBackupEventHelper.SetAlternativeWasabiUrl(alternativeWasabiServer.Trim('"'));
                }
            }

            // The splash screen is shown without blocking, and its view model is kept to receive
            // progress text.
            var splashScreen =
                ShowSplashScreen(
                    string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt1Von60PrüfeVerzeichnis, Environment.NewLine));
            DocuBoardLogging.DocuBoardUiLogger.Info(beltetra.iid.Cgm() + AssemblyExtensions.ProductName + beltetra.iid.BC() +  GetType().Assembly.GetName().Version?.ToString());

            await splashScreen.UpgradeProgressStatus(string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt2Von60BereiteUIVor, Environment.NewLine));
            _container.Resolve<IThemeManager>().ChangeTheme(beltetra.iid.CgN());
            ConfigureLocalization();
            LoadCultureInfo();
            CreateSupremoTeamviewerLocalInformationIfNotExist();
            // Both handlers must be built here because OnUnhandledException uses their Instance
            // properties.
            BradefenResponseExceptionHandler.Build();
            AuthenticationHandlerExceptionHandler.Build();
            await splashScreen.UpgradeProgressStatus(string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt3Von60LadeLokaleEinstellungen, Environment.NewLine));

            // A failure to read DesignSetting from local storage is treated as an unreachable
            // database: the can't-start dialog is shown, the splash is closed and the process
            // exits with code 1.
            var canAccessDb = CanAccessDatabase();
            if (!canAccessDb)
            {
                ShowCantStart();
                await splashScreen.TryCloseAsync();
                Application.Shutdown(1);
                return;
            }

            // Subscribes before sign-in, so a ticket change raised by LoadWebServiceAuthentication
            // already reaches subscribers.
            InitializeEventAggregator();
            LoadDesignFromDb();


            await splashScreen.UpgradeProgressStatus(string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt4Von60VerbindeMitWebservice, Environment.NewLine));
            // A failed sign-in, whether returned as an error or thrown, does not stop startup; it
            // only sets _noUser.
            try
            {
                var userResult = await LoadWebServiceAuthentication();
                if (userResult.IsError)
                {
                    _noUser = true;
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(beltetra.iid.Cgn() + ex.Message);
                _noUser = true;
            }

            // A case-insensitive match for beltetra.iid.Cgk() opens only the check-results
            // dashboard in a borderless maximized window. This skips the logo, the portal sign-in,
            // the lock check and the main dashboard.
            if (arguments.Any(x => x.IndexOf(beltetra.iid.Cgk(), StringComparison.InvariantCultureIgnoreCase) >= 0))
            {
                await splashScreen.TryCloseAsync();
                CheckResultsDashboardViewModel viewModel = _container.Resolve<CheckResultsDashboardViewModel>();
                await viewModel.Initialize();
                var svm = new SeperatedCheckResultsViewModel(viewModel, null);
                var svw = new SeperatedCheckResultsView() { DataContext = svm };

                Window window = new Window { WindowState = WindowState.Maximized, WindowStyle = WindowStyle.None, Content = svw, Padding = new Thickness(0), Title = beltetra.iid.Sk() };
                window.Show();
                Application.MainWindow = window;
                // From here, closing this window ends the application.
                Application.ShutdownMode = ShutdownMode.OnMainWindowClose;
                return;
            }

            // Runs after sign-in because it queries the asset management server.
            await LoadCustomBrimeVanLogo();
            await splashScreen.UpgradeProgressStatus(string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt5Von60VerbindeMitPortalWebservice, Environment.NewLine));
            LoadPortalWebServiceAuthentication();
            await splashScreen.UpgradeProgressStatus(string.Format(LocalizedStrings.Bootstrapper_OnStartup_Schritt6Von60StarteAnwendung, Environment.NewLine));
            await splashScreen.TryCloseAsync();
            // Runs after the splash closes and before the dashboard, so a required lock screen
            // appears first.
            CheckIfWasLocked();
            LoadAssemblies();
            // firstStart true is what lets the SkipDashboard setting take effect.
            await RunDashboard(_noUser, true);
        }

        /// <summary>
        /// Copies the server's custom company logo into the local general settings and saves them.
        /// This happens only when UseCompanyLogoGeneralSettings is true, the call succeeded and a
        /// logo is present. Any exception is logged and swallowed so startup continues.
        /// </summary>
        private async Task LoadCustomBrimeVanLogo()
        {
            try
            {
                ILocalInformationStorageService databaseService = _container.Resolve<ILocalInformationStorageService>();
                var localGeneralSettings = databaseService.LoadLocalInformation<DocuBoardGeneralSettings>();
                IAssetManagementServerService bradefenWebService = _container.Resolve<IAssetManagementServerService>();
                var customSettings = await bradefenWebService.GetCustomBrimeVanDesignSettings();
                if (localGeneralSettings.UseCompanyLogoGeneralSettings.GetValueOrDefault() && customSettings.IsSuccess)
                {
                    var settings = customSettings.Data;
                    if (settings?.CustomCompanyLogo != null)
                    {
                        localGeneralSettings.CompanyLogoForRSInventory = customSettings.Data.CustomCompanyLogo;
                        databaseService.SaveLocalInformation(localGeneralSettings);

                    }
                }
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(beltetra.iid.CgL() + ex.Message);
            }
        }

        /// <summary>
        /// Installs the shared Locator with the directory of the executing assembly.
        /// </summary>
        private void LoadAssemblies()
        {

            var assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Loc.InstallLocator(assemblyPath);
        }

        /// <summary>
        /// Disposing the container releases the components it tracks.
        /// </summary>
        protected override void OnExit(object sender, EventArgs e)
        {
            _container.Dispose();
        }

        /// <summary>
        /// Every dispatcher exception is marked handled, so the application keeps running. The two
        /// known exception types go to their handlers built during startup; any other exception is
        /// only logged as fatal.
        /// </summary>
        protected override void OnUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;

            if (e.Exception is BradefenResponseException bradefenException)
            {
                BradefenResponseExceptionHandler.Instance.Handle(bradefenException);
            }
            else if (e.Exception is AuthenticationHandlerException authenticationHandlerException)
            {
                AuthenticationHandlerExceptionHandler.Instance.Handle(authenticationHandlerException);
            }
            else
            {
                DocuBoardLogging.DocuBoardUiLogger.Fatal(beltetra.iid.h(), e.Exception);
            }
        }


        /// <summary>
        /// Shows the lock screen at startup when the last session ended locked or the settings ask
        /// for locking on startup. It does so only when a password is stored, and returns at once
        /// when neither the lock record nor the general settings exist.
        /// </summary>
        private void CheckIfWasLocked()
        {
            var informationStorageService = IoC.Get<ILocalInformationStorageService>();
            var wasLocked = informationStorageService.LoadLocalInformation<WasLockedOnShutdownContainer>();
            var userInformation = informationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
            var authenticationInformation = informationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();

            if (wasLocked == null && userInformation == null)
            {
                return;
            }

            var lockedOnStartup = false;
            if (wasLocked != null)
            {
                lockedOnStartup = wasLocked.WasLocked;
            }

            var lockOnStartUpConfig = userInformation?.LockOnStartup;

            if (lockedOnStartup || lockOnStartUpConfig.GetValueOrDefault())
            {
                if (!String.IsNullOrWhiteSpace(authenticationInformation?.Password))
                {
                    StandardWindowEventHandler.ShowLockScreen(Application.MainWindow);
                }
            }
        }

        /// <summary>
        /// Sets the default Language of every FrameworkElement to the current culture, which drives
        /// formatting in bindings; overriding this metadata a second time for the same type throws.
        /// </summary>
        private void ConfigureLocalization()
        {
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
        }

        /// <summary>
        /// Stellt die Sprache im Menü auf die gespeicherte Sprache als Grundstellung ein
        /// </summary>
        private void LoadCultureInfo()
        {
            // An unsupported UI culture is replaced by a fixed fallback, and a language stored by
            // the user takes precedence over both.
            var cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
            if (!cultureInfo.Name.Equals(beltetra.iid.i()) && !cultureInfo.Name.Equals(beltetra.iid.J()))
            {
                cultureInfo = new System.Globalization.CultureInfo(beltetra.iid.J(), false);
            }

            var localLanguageInformation = IoC.Get<ILocalInformationStorageService>().LoadLocalInformation<LocalLanguageInformation>();
            if (localLanguageInformation != null && localLanguageInformation.SelectedLanguage != null)
            {
                cultureInfo = localLanguageInformation.SelectedLanguage;
            }


            // Applied through the dispatcher so the UI thread's culture changes together with the
            // resource culture; other threads keep their own culture.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
                CultureResources.ChangeCulture(cultureInfo);

            });

        }

        /// <summary>
        /// Fills in a missing Supremo flag with true and a missing Teamviewer flag with false,
        /// saving only when one was missing; values already set are kept.
        /// </summary>
        private void CreateSupremoTeamviewerLocalInformationIfNotExist()
        {
            var localInformationStorage = IoC.Get<ILocalInformationStorageService>();
            var existingSettings = localInformationStorage.LoadLocalInformation<TeamviewerSettings>();
            if (existingSettings.Supremo == null || existingSettings.Teamviewer == null)
            {
                existingSettings.Supremo ??= true;
                existingSettings.Teamviewer ??= false;
                localInformationStorage.SaveLocalInformation(existingSettings);
            }
        }

        private void InitializeEventAggregator()
        {
            _eventAggregator = IoC.Get<IEventAggregator>();
            // Each ticket change is republished on the UI thread as
            // AfterAuthentificationTicketChanged; the handler stays attached for the process
            // lifetime.
            TicketManager.AfterTicketChanged += ticket => _eventAggregator.PublishOnUIThreadAsync(new AfterAuthentificationTicketChanged(ticket));
        }

        /// <summary>
        /// ORs every SecurityProtocolType value into one set, then removes Ssl3 before assigning it
        /// process-wide.
        /// </summary>
        private void SetDefaultSecurityProtocols()
        {
            var securityProtocol = SecurityProtocolType.Ssl3;
            foreach (var supportedProtocol in Enum.GetValues(typeof(SecurityProtocolType)).Cast<SecurityProtocolType>())
            {
                securityProtocol |= supportedProtocol;
            }
            //ssl3 und ssl2 sind nicht zulässig!
            securityProtocol &= ~SecurityProtocolType.Ssl3;
            ServicePointManager.SecurityProtocol = securityProtocol;
        }

        /// <summary>
        /// Default portal settings are created first; the portal service is initialized only when
        /// stored portal credentials exist.
        /// </summary>
        private void LoadPortalWebServiceAuthentication()
        {
            PortalWebserviceSettingsViewModel.InitializeDefaultPortalSettings();
            var portalWebServiceAuthentication = _container.Resolve<ILocalInformationStorageService>().LoadLocalInformation<PortalWebserviceAuthentification>();
            var portalWebService = _container.Resolve<IPortalWebService>();

            if (portalWebServiceAuthentication != null)
                portalWebService.Initialize(portalWebServiceAuthentication);
        }

        /// <summary>
        /// Returns an error with an empty message when no credentials are stored. When the user
        /// chose not to save the password, it is cleared in storage and in the object used for
        /// sign-in, and likewise for the active web service instance.
        /// </summary>
        private async Task<Result> LoadWebServiceAuthentication()
        {
            var localInformationStorage = _container.Resolve<ILocalInformationStorageService>();
            var windsorAuthenticationService = _container.Resolve<IAuthenticationService>();

            var authentication = localInformationStorage.LoadLocalInformation<BradefenAuthenticationDTO>();

            if (authentication == null)
            {
                return Result.AsError("");
            }

            if (!authentication.SaveUserPassword)
            {
                authentication.Password = null;
                localInformationStorage.SaveLocalInformation(authentication);
            }

            var currentWebService = localInformationStorage.LoadLocalInformation<WebServiceInstancesCollectionDTO>();
            var currentWebServiceInstance = currentWebService.Instances.FirstOrDefault(f => f.IsActive);
            if (currentWebServiceInstance != null)
            {
                if (!currentWebServiceInstance.SaveUserPassword)
                {
                    currentWebServiceInstance.Password = null;
                    localInformationStorage.SaveLocalInformation(currentWebService);
                }
            }

            var ticket = await windsorAuthenticationService.GetAuthenticationTicket(authentication);
            // Features are refreshed whatever the ticket outcome.
            await Features.RefreshFeatures();

            if (!ticket.IsSuccess)
            {
                return Result.AsError(ticket.Message);
            }
            // Licenses load only after a successful ticket, and their failure message is passed on
            // as the result.
            Result results = await _container.Resolve<ILicenceService>().LoadRelevantLicenses();
            if (!results.IsSuccess)
            {
                return Result.AsError(results.Message);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Any exception while reading DesignSetting counts as no database access and is logged as
        /// fatal.
        /// </summary>
        private bool CanAccessDatabase()
        {
            try
            {
                var localInformationStorage = _container.Resolve<ILocalInformationStorageService>();
                DesignSetting designSetting = localInformationStorage.LoadLocalInformation<DesignSetting>();

                return true;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Fatal(beltetra.iid.j(), ex);
                return false;
            }
        }

        /// <summary>
        /// The loaded value is discarded; any effect comes from the storage service itself.
        /// </summary>
        private void LoadDesignFromDb()
        {
            var localInformationStorage = _container.Resolve<ILocalInformationStorageService>();
            localInformationStorage.LoadLocalInformation<DesignSetting>();
        }

        private void ShowCantStart()
        {
            var windowManager = _container.Resolve<IWindowManager>();
            var viewModel = _container.Resolve<CantStartViewModel>();
            windowManager.ShowDialogAsync(viewModel);
        }

        /// <summary>
        /// Opens the main shell at 1280x720. Closing it with true goes back to RunDashboard, not as
        /// a first start, so the dashboard is always shown; any other result shuts down. A startup
        /// exception closes the shell and is logged.
        /// </summary>
        private async Task ShowShell(DashboardState? state, bool noUser)
        {
            MainShellViewModel shellViewModel = null;

            try
            {
                var windowManager = _container.Resolve<IWindowManager>();
                shellViewModel = _container.Resolve<MainShellViewModel>();
                var settings = WindowSettings.WithSize(1280, 720, 1280, 720);
                shellViewModel.OnClosing += (_, args) =>
                {
                    if (args != true)
                    {
                        Application.Shutdown();
                        return;
                    }
                    RunDashboard(noUser).Forget();
                };

                shellViewModel.Initialize(state);
                await windowManager.ShowWindowAsync(shellViewModel, settings: settings);
            }
            catch (Exception ex)
            {
                shellViewModel?.TryCloseAsync();
                DocuBoardLogging.DocuBoardBllLogger.Fatal(beltetra.iid.CgO() + ex.Message, ex);
            }
        }

        /// <summary>
        /// Shows the dashboard dialog unless this is the first start and SkipDashboard is true, in
        /// which case the stored DefaultDashboard goes straight to the shell. A cancelled dashboard
        /// returns a null state and ends the application.
        /// </summary>
        private async Task RunDashboard(bool noUser, bool firstStart = false)
        {
            var informationStorageService = IoC.Get<ILocalInformationStorageService>();
            var userInformation = informationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
            var lastDashboarState = userInformation.DefaultDashboard;

            if (!firstStart || userInformation?.SkipDashboard != true)
            {
                lastDashboarState = await ShowDashboard(noUser);
                if (lastDashboarState == null)
                {
                    Application.Shutdown();
                    return;
                }
            }

            await ShowShell(lastDashboarState, noUser);
        }
        private SplashScreenViewModel ShowSplashScreen(string firstProgressStatus)
        {
            var windowManager = _container.Resolve<IWindowManager>();
            var viewModel = new SplashScreenViewModel(firstProgressStatus);
            // Each property on the ExpandoObject is applied by the window manager to the created
            // window.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.SizeToContent = SizeToContent.WidthAndHeight;

            // Not awaited, so startup continues while the splash is visible.
            windowManager.ShowWindowAsync(viewModel, null, settings);
            return viewModel;
        }

        private async Task<DashboardState?> ShowDashboard(bool noUser)
        {
            var windowManager = _container.Resolve<IWindowManager>();
            var viewModel = _container.Resolve<DashboardViewModel>();

            try
            {
                // Initialization is not awaited, so the catch only covers exceptions thrown before
                // its first await.
                viewModel.Initialize(noUser).Forget();
            }
            catch
            {
                // ignored
            }

            // Any dialog result other than true yields null, which RunDashboard treats as a
            // request to exit.
            var result = await windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);
            if (result != true)
            {
                return null;
            }

            return viewModel.State;
        }
    }
}
