/*
 * Backs the notification-settings configuration window. It loads notification templates and their
 * ticket, e-mail and mobile-push sub-settings from services, joins them into
 * NotificationSettingModel objects, and saves, copies, deletes or marks them as default.
 * Initialization runs LoadData, which fills the _loaded* lists in parallel and collects failures
 * in _errorMessages; CreateNotificationData then builds the bound NotificationSettings collection
 * from those lists. Commands act on SelectedNotificationSetting. Saving writes the template first
 * because its I3D is the key the sub-settings point to, then calls Reload to rebuild everything.
 * Default changes and deletions set the parent's assignment view IsLoaded to false so it loads
 * again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.BradefenConnection;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Caliburn.Micro;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration
{
    using AppUserFilter = TaldaLia.Bradefen.WebServices.RestRequests.AppUserFilter;
    /// <summary>
    /// View model for the configuration window, initialized through
    /// NotificationSettingsConfigurationInitParams. The parameterless DoInitialize overload throws,
    /// so the window must be opened with parameters that carry the parent view model.
    /// </summary>
    public class NotificationSettingsConfigurationViewModel : RiverViewModel<NotificationSettingsConfigurationInitParams>
    {
        /// <summary>
        /// Services injected through the constructor. The notification-settings service handles
        /// every template and sub-setting read and write. _employeeService and _appUserService
        /// supply employees and users, _bradefenConnectionService the helpdesk lookup lists, and
        /// _appSettingsService the web-service URL that decides whether helpdesk data is loaded.
        /// </summary>
        private readonly IMonCheckNotificationSettingsService _notificationSettingsService;
        private readonly IEmployeeService _employeeService;
        private readonly IAppUserService _appUserService;
        private readonly IBradefenTicketService _bradefenTicketService;
        private readonly IBradefenConnectionService _bradefenConnectionService;
        private readonly ICustomerService _customerService;
        private readonly IAppSettingsService _appSettingsService;

        /// <summary>
        /// Messages from failed loaders. DoInitialize and Reload show them in one error box, joined
        /// by newlines, and then clear the list, so each load reports only its own failures.
        /// </summary>
        private List<string> _errorMessages;
        /// <summary>
        /// Raw DTO caches from the last LoadData. Each loader replaces its field only on success,
        /// so a failed load leaves the previous list in place; that list is empty after
        /// construction or after Reload. CreateNotificationData joins these lists through their I3D
        /// foreign keys.
        /// </summary>
        private List<MonCheckNotificationSettingDTO> _loadedNotificationSettings;
        private List<MonCheckNotificationHelpdeskSettingDTO> _loadedHelpdeskSettings;
        private List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO> _loadedHelpdeskEmployeeAssignments;
        private List<MonCheckNotificationEmailSettingDTO> _loadedMailSettings;
        private List<MonCheckNotificationEmailRecipientDTO> _loadedMailRecipients;
        private List<MonCheckNotificationMobilePushSettingDTO> _loadedMobilePushSettings;
        private List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO> _loadedMobilePushSettingAssignedDevices;
        /// <summary>
        /// All push tokens; every model receives this list unfiltered.
        /// </summary>
        private List<ZenvirixMobilePhonePushNotificationTokenDTO> _loadedMobilePhonePushNotificationTokens;
        /// <summary>
        /// Active employees and the app users that belong to them. The user query is filtered by
        /// the employee I3Ds, so users can only be loaded after employees.
        /// </summary>
        private List<EmployeePreviewDTO> _loadedEmployees;
        private List<AppUserDTO> _loadedUsers;
        /// <summary>
        /// Helpdesk lookup lists. They are loaded only when a web-service URL is configured;
        /// otherwise they stay empty and the models get empty choice lists.
        /// </summary>
        private List<BradefenConnectionHelpdeskTypeDTO> _loadedHelpdeskTypes;
        private List<BradefenConnectionHelpdeskCategoryDTO> _loadedHelpdeskCategories;
        private List<BradefenConnectionHelpdeskPrioritiesDTO> _loadedHelpdeskPriorities;
        private List<BradefenConnectionHelpdeskStatusDTO> _loadedHelpdeskStates;


        /// <summary>
        /// Owning view model, taken from the init params. After default changes and deletions, its
        /// NotificationSettingsAssignmentViewModel.IsLoaded is set to false so that view fetches
        /// fresh data.
        /// </summary>
        private NotificationSettingsViewModel _parent;
        private bool _selectedTabIsHelpdesk;
        private bool _selectedTabIsEmail;
        private bool _selectedTabIsMobile;
        private string _searchText;
        private ObservableCollection<NotificationSettingModel> _notificationSettings;
        private NotificationSettingModel _selectedNotificationSetting;
        private bool _isArticlesVisible;

        /// <summary>
        /// Stores the services and creates every list, including NotificationSettings, before
        /// initialization starts, so the loaders, Reload and CreateNotificationData all begin from
        /// existing empty lists.
        /// </summary>
        public NotificationSettingsConfigurationViewModel(IMessageManager messageManager, IMonCheckNotificationSettingsService notificationSettingsService, IEmployeeService employeeService, IAppUserService appUserService, IBradefenTicketService bradefenTicketService, ICustomerService customerService, IBradefenConnectionService bradefenConnectionService, IAppSettingsService appSettingsService)
            : base(messageManager, LocalizedStrings.NotificationSettingsView_Konfiguration, WindowSettings.WithSize(1100, 602, 500, 300), false)
        {
            _notificationSettingsService = notificationSettingsService;
            _employeeService = employeeService;
            _appUserService = appUserService;
            _bradefenTicketService = bradefenTicketService;
            _customerService = customerService;
            _bradefenConnectionService = bradefenConnectionService;
            _appSettingsService = appSettingsService;
            InitCollections();
        }

        /// <summary>
        /// Gives each cache and the bound collection an empty instance; Reload later clears these
        /// lists instead of replacing them.
        /// </summary>
        private void InitCollections()
        {
            _errorMessages = new List<string>();
            _loadedNotificationSettings = new List<MonCheckNotificationSettingDTO>();
            _loadedHelpdeskSettings = new List<MonCheckNotificationHelpdeskSettingDTO>();
            _loadedHelpdeskEmployeeAssignments = new List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>();
            _loadedMailSettings = new List<MonCheckNotificationEmailSettingDTO>();
            _loadedMailRecipients = new List<MonCheckNotificationEmailRecipientDTO>();
            _loadedMobilePushSettings = new List<MonCheckNotificationMobilePushSettingDTO>();
            _loadedMobilePushSettingAssignedDevices = new List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>();
            _loadedMobilePhonePushNotificationTokens = new List<ZenvirixMobilePhonePushNotificationTokenDTO>();
            _loadedEmployees = new List<EmployeePreviewDTO>();
            _loadedUsers = new List<AppUserDTO>();
            _loadedHelpdeskTypes = new List<BradefenConnectionHelpdeskTypeDTO>();
            _loadedHelpdeskCategories = new List<BradefenConnectionHelpdeskCategoryDTO>();
            _loadedHelpdeskPriorities = new List<BradefenConnectionHelpdeskPrioritiesDTO>();
            _loadedHelpdeskStates = new List<BradefenConnectionHelpdeskStatusDTO>();
            NotificationSettings = new ObservableCollection<NotificationSettingModel>();
        }

        /// <summary>
        /// Pairs each command with its CanExecute check. The ticket-revisor and mail-recipient add
        /// commands need at least one loaded employee; adding a mobile recipient and creating a new
        /// template have no check. DeleteMobileRecipentCommand is a plain DelegateCommand because
        /// the model's mobile delete is synchronous, while the other handlers await.
        /// </summary>
        public override void InitCommands()
        {
            SaveCommand = new AsyncCommand(DoSave, CanSave);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            AddHelpdeskEmployeeCommand = new AsyncCommand(AddNewHelpdeskRevisor, CanAddEmployee);
            AddMailRecipentCommand = new AsyncCommand(AddMailRecipent, CanAddEmployee);
            AddMobileRecipentCommand = new AsyncCommand(AddMobileRecipient);
            AddNotificationsSettingsCommand = new AsyncCommand(AddNewNotificationSetting);
            AddNotificationsSettingsFromSelectedCommand = new AsyncCommand(AddNewNotificationFromSelectedSetting, CanAdd);
            DeleteNotificationsSettingsCommand = new AsyncCommand(DeleteNotificationSetting, CanDeleteNotification);
            DeleteHelpdeskEmployeeCommand = new AsyncCommand(DeleteHelpdesRevisor, CanDeleteRevisor);
            DeleteMailRecipentCommand = new AsyncCommand(DeleteMailRecipent, CanDeleteMailRecipent);
            DeleteMobileRecipentCommand = new DelegateCommand(DeleteMobileRecipient, CanDeleteMobileRecipient);
            SetSettingAsDefaultCommand = new AsyncCommand(SetNotificationAsDefault, CanSet);
            AssignDefaultGloballyCommand = new AsyncCommand(AssignDefaultGlobally, CanAssignDefaultGlobally);
        }

        public bool SelectedTabIsHelpdesk
        {
            get => _selectedTabIsHelpdesk;
            set => Set(ref _selectedTabIsHelpdesk, value, () => SelectedTabIsHelpdesk);
        }

        public bool SelectedTabIsEmail
        {
            get => _selectedTabIsEmail;
            set => Set(ref _selectedTabIsEmail, value, () => SelectedTabIsEmail);
        }

        public bool SelectedTabIsMobile
        {
            get => _selectedTabIsMobile;
            set => Set(ref _selectedTabIsMobile, value, () => SelectedTabIsMobile);
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value, () => SearchText);
                // DoSearch runs after every assignment, including the one made by ClearSearchText,
                // and rebuilds the whole list, so each typed character recreates all models.
                DoSearch();
            }
        }
        /// <summary>
        /// Assigned once in InitCommands; the private setters keep bindings from replacing them.
        /// </summary>
        public ICommand AddNotificationsSettingsCommand { get; private set; }
        public ICommand AddNotificationsSettingsFromSelectedCommand { get; private set; }
        public ICommand DeleteNotificationsSettingsCommand { get; private set; }
        public ICommand ClearSearchTextCommand { get; private set; }
        public ICommand AddHelpdeskEmployeeCommand { get; private set; }
        public ICommand DeleteHelpdeskEmployeeCommand { get; private set; }
        public ICommand AddMailRecipentCommand { get; private set; }
        public ICommand DeleteMailRecipentCommand { get; private set; }
        public ICommand AddMobileRecipentCommand { get; private set; }
        public ICommand DeleteMobileRecipentCommand { get; private set; }
        public ICommand SetSettingAsDefaultCommand { get; private set; }
        public ICommand AssignDefaultGloballyCommand { get; private set; }

        /// <summary>
        /// Bound list of models, kept sorted by Name through AddSorted. DoSearch and Reload clear
        /// and refill this instance rather than assigning a new collection.
        /// </summary>
        public ObservableCollection<NotificationSettingModel> NotificationSettings
        {
            get => _notificationSettings;
            set => Set(ref _notificationSettings, value, () => NotificationSettings);
        }

        /// <summary>
        /// Every command handler except clearing the search and adding a new template acts on this
        /// model, and their CanExecute checks read it, so a null selection disables them.
        /// </summary>
        public NotificationSettingModel SelectedNotificationSetting
        {
            get => _selectedNotificationSetting;
            set => Set(ref _selectedNotificationSetting, value, () => SelectedNotificationSetting);
        }

        public bool IsArticlesVisible
        {
            get => _isArticlesVisible;
            set => Set(ref _isArticlesVisible, value, () => IsArticlesVisible);
        }

        protected override Task DoInitialize()
        {
            // Only the overload that takes init params is supported, because the parent reference
            // has to come from those params.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The order matters. _parent must be set before any command can reset its assignment view.
        /// Errors from all loaders are shown together once loading finishes. The models are then
        /// built from whatever data did load, so one failed service still leaves the rest usable.
        /// </summary>
        protected override async Task DoInitialize(NotificationSettingsConfigurationInitParams param)
        {
            _parent = param.Parent;
            await LoadData();
            // A single message box lists every failed load; clearing afterwards keeps the messages
            // from reappearing on the next Reload.
            if (_errorMessages.Any())
            {
                MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.NoticationSettingsErrorView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                _errorMessages.Clear();
            }
            CreateData();
        }

        /// <summary>
        /// Starts every loader at once and awaits them together. Each loader turns its own service
        /// error into an entry in _errorMessages instead of throwing, so WhenAll completes even
        /// when some fail and the other lists are still filled. Every loader writes a different
        /// field.
        /// </summary>
        private async Task LoadData()
        {
            string bradefenWebServiceUrl = await _appSettingsService.GetBradefenWebServiceUrl();
            var teasks = new List<Task>
            {
                LoadNotificationSettings(),
                LoadMailSettings(),
                LoadMailRecipients(),
                LoadMobilePushSettings(),
                LoadMobilePushSettingAssignedDevices(),
                LoadMobilePhonePushNotificationTokens(),
                LoadEmployeesAndUsers(),
            };
            // A null or empty helpdesk web-service URL skips all six helpdesk loads. The helpdesk
            // lists then keep their contents, which are empty on the first load and after Reload.
            if (!string.IsNullOrEmpty(bradefenWebServiceUrl))
            {
                teasks.Add(LoadHelpdeskSettings());
                teasks.Add(LoadHelpdeskSettingsEmployeeAssignments());
                teasks.Add(LoadHelpdeskTypes());
                teasks.Add(LoadHelpdeskCategories());
                teasks.Add(LoadHelpdeskPriorities());
                teasks.Add(LoadHelpdeskStates());
            }
            await Task.WhenAll(teasks);
        }

        /// <summary>
        /// Loads all templates with an empty filter. On error it adds a localized message, logs the
        /// result's exception together with this type's name, and keeps the old list. The loaders
        /// below follow the same pattern.
        /// </summary>
        private async Task LoadNotificationSettings()
        {
            var result = await _notificationSettingsService.GetNotificationSettings(new MonCheckNotificationSettingsFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadNotificationSettings_Beim_Laden_der_Benachrichtigungseinstellungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedNotificationSettings = result.Data;
        }

        /// <summary>
        /// Helpdesk sub-settings; CreateNotificationData links each one to a template through
        /// NotificationSettingI3D.
        /// </summary>
        private async Task LoadHelpdeskSettings()
        {
            var result = await _notificationSettingsService.GetMonCheckNotificationHelpdeskSettings(new MonCheckNotificationHelpdeskSettingsFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskSettings_Beim_Laden_der_Ticketeinstellungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedHelpdeskSettings = result.Data;
        }

        /// <summary>
        /// Extra revisor assignments. They link to helpdesk sub-settings through
        /// NotificationHelpdeskSettingI3D, not to templates directly.
        /// </summary>
        private async Task LoadHelpdeskSettingsEmployeeAssignments()
        {
            var result = await _notificationSettingsService.GetMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new MonCheckNotificationHelpdeskEmployeeAssignmentsFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskSettingsEmployeeAssignments_Beim_Laden_der_Mitarbeiterzuweisungen_für_Tickets_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedHelpdeskEmployeeAssignments = result.Data;
        }

        /// <summary>
        /// E-mail sub-settings, linked to templates through NotificationSettingI3D.
        /// </summary>
        private async Task LoadMailSettings()
        {
            var result = await _notificationSettingsService.GetMonCheckNotificationEmailSettings(new MonCheckNotificationEmailSettingFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadMailSettings_Beim_Laden_der_e_Mail_Einstellungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedMailSettings = result.Data;
        }

        /// <summary>
        /// Mail recipients, linked to e-mail sub-settings through NotificationEmailSettingI3D.
        /// </summary>
        private async Task LoadMailRecipients()
        {
            var result = await _notificationSettingsService.GetMonCheckNotificationEmailRecipients(new MonCheckNotificationEmailRecipientFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadMailRecipients_Beim_Laden_der_e_Mail_Empfänger_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedMailRecipients = result.Data;
        }

        /// <summary>
        /// Mobile-push sub-settings, linked to templates through NotificationSettingI3D.
        /// </summary>
        private async Task LoadMobilePushSettings()
        {
            var result = await _notificationSettingsService.GetNotificationMobilePushSettings(new MonCheckNotificationMobilePushSettingsFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadMobilePushSettings_Beim_Laden_der_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedMobilePushSettings = result.Data;
        }

        /// <summary>
        /// Device assignments, linked to mobile-push sub-settings through MobilePushSettingI3D.
        /// </summary>
        private async Task LoadMobilePushSettingAssignedDevices()
        {
            var result = await _notificationSettingsService.GetMobilePushSettingAssignedDevices(new MonCheckNotificationMobilePushSettingAssignedDevicesFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadMobilePushSettingAssignedDevices_Beim_Laden_der_zugewiesenen_Geräte_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedMobilePushSettingAssignedDevices = result.Data;
        }

        private async Task LoadMobilePhonePushNotificationTokens()
        {
            var result = await _notificationSettingsService.GetZenvirixMobilePhonePushNotificationTokens(new ZenvirixMobilePhonePushNotificationTokensFilter());
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadMobilePhonePushNotificationTokens_Beim_Laden_der_Tokens_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedMobilePhonePushNotificationTokens = result.Data;
        }

        /// <summary>
        /// The two calls run in sequence because the user filter needs the employee I3Ds. If
        /// loading employees fails, users are never requested and both lists keep their previous
        /// contents; if only users fail, the employees are kept. Example: active employees 4 and 9
        /// give PersonalI3D [4, 9].
        /// </summary>
        private async Task LoadEmployeesAndUsers()
        {
            var employeeResult = await _employeeService.GetEmployeePreviews(new EmployeeFilter { OnlyActive = true });
            if (employeeResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Mitarbeiter_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), employeeResult.Exception);
                return;
            }
            _loadedEmployees = employeeResult.Data;
            var userResult = await _appUserService.GetFilteredListAppUserWithoutPasswordAsync(new AppUserFilter
            {
                PersonalI3D = _loadedEmployees
                                .Select(x => x.I3D)
                                .ToList(),
            });
            if (userResult.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Benutzer_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), userResult.Exception);
                return;
            }
            _loadedUsers = userResult.Data;
        }

        private async Task LoadHelpdeskTypes()
        {
            // Filters on the server with OnlyActive and again locally with IsDeactivated != true,
            // which keeps entries whose flag is false or null. A null Data gives an empty list.
            var result = await _bradefenConnectionService.GetHelpdeskTypes(new BradefenConnectionHelpdeskTypeFilter { OnlyActive = true });
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskTypes_Beim_Laden_der_Ticketarten_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            _loadedHelpdeskTypes = result.Data?.Where(x => x.IsDeactivated != true).ToList() ?? new();
        }

        private async Task LoadHelpdeskCategories()
        {
            var result = await _bradefenConnectionService.GetActiveHelpdeskCategories();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskCategories_Beim_Laden_der_Ticketkategorien_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            // Rebuilds each category as a new DTO that carries only I3D, Name and one level of
            // SubCategories, each with its own I3D and Name. A null SubCategories stays null, and
            // a null Data gives an empty list.
            _loadedHelpdeskCategories = result.Data?.Select(category => new BradefenConnectionHelpdeskCategoryDTO
            {
                I3D = category.I3D,
                Name = category.Name,
                SubCategories = category.SubCategories?
                    .Select(subCat => new BradefenConnectionHelpdeskCategoryDTO
                    {
                        I3D = subCat.I3D,
                        Name = subCat.Name,
                    })
                    .ToList()
            })
            .ToList() ?? new();
        }

        private async Task LoadHelpdeskPriorities()
        {
            var result = await _bradefenConnectionService.GetActiveHelpdeskPriorities();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskPriorities_Beim_Laden_der_Ticketprioritäten_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            // Same local filter as the types: entries whose IsDeactivated is true are dropped, and
            // null Data becomes an empty list.
            _loadedHelpdeskPriorities = result.Data?.Where(x => x.IsDeactivated != true).ToList() ?? new();
        }

        private async Task LoadHelpdeskStates()
        {
            var result = await _bradefenConnectionService.GetHelpdesksStates();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings.NotificationSettingsConfigurationViewModel_LoadHelpdeskStates_Beim_Laden_der_Ticketstatus_ist_ein_Fehler_aufgetreten);
                DocuBoardLogging.DocuBoardUiLogger.Error(string.Format("Error during loading of {0}", GetType()), result.Exception);
                return;
            }
            // States use the same IsDeactivated filter and the same empty-list fallback.
            _loadedHelpdeskStates = result.Data?.Where(x => x.IsDeactivated != true).ToList() ?? new();
        }

        /// <summary>
        /// Entry point used by DoInitialize and Reload to turn the loaded lists into models.
        /// </summary>
        private void CreateData()
        {
            CreateNotificationData();
        }

        /// <summary>
        /// Builds one NotificationSettingModel per loaded template and inserts it into
        /// NotificationSettings sorted by Name. It only appends, so callers clear the collection
        /// first: DoSearch and Reload do, and DoInitialize starts from the empty collection created
        /// in the constructor.
        /// </summary>
        private void CreateNotificationData()
        {
            // With no templates, or a null template list, nothing is added.
            if (!_loadedNotificationSettings.EmptyIfNull().Any())
            {
                return;
            }
            // Null lookup lists become empty ones, so every model receives a list.
            var helpdeskTypes = _loadedHelpdeskTypes ?? new();
            var helpdeskCategories = _loadedHelpdeskCategories ?? new();
            var helpdeskPriorities = _loadedHelpdeskPriorities ?? new();
            var helpdeskStates = _loadedHelpdeskStates ?? new();
            foreach (var notificationSetting in _loadedNotificationSettings)
            {
                // Only the first helpdesk sub-setting carrying this template's I3D is used, and
                // its assignments are found through that sub-setting's own I3D. Example: template
                // 7 with helpdesk setting 12 collects the assignments whose
                // NotificationHelpdeskSettingI3D is 12. A template without a helpdesk sub-setting
                // gets a null setting and an empty assignment list.
                var helpdeskSetting = _loadedHelpdeskSettings.FirstOrDefault(x => x.NotificationSettingI3D == notificationSetting.I3D);
                var helpdeskAssignments = helpdeskSetting != null
                    ? _loadedHelpdeskEmployeeAssignments.Where(x => x.NotificationHelpdeskSettingI3D == helpdeskSetting.I3D).ToList()
                    : new List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>();
                // E-mail follows the same two-step join: the first mail setting of the template,
                // then the recipients of that setting's I3D.
                var mailSetting = _loadedMailSettings.FirstOrDefault(x => x.NotificationSettingI3D == notificationSetting.I3D);
                var mailRecipients = mailSetting != null
                    ? _loadedMailRecipients.Where(x => x.NotificationEmailSettingI3D == mailSetting.I3D).ToList()
                    : new List<MonCheckNotificationEmailRecipientDTO>();
                // Mobile push joins the same way: the first push setting of the template, then the
                // device rows of that setting's I3D.
                var mobileSetting = _loadedMobilePushSettings.FirstOrDefault(x => x.NotificationSettingI3D == notificationSetting.I3D);
                var mobileDevices = mobileSetting != null
                    ? _loadedMobilePushSettingAssignedDevices.Where(x => x.MobilePushSettingI3D == mobileSetting.I3D).ToList()
                    : new List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>();
                // Tokens, employees and users are passed unfiltered to every model; the insert
                // position comes from comparing Name.
                NotificationSettings.AddSorted(new NotificationSettingModel(
                    notificationSetting,
                    helpdeskSetting,
                    mailSetting,
                    mobileSetting,
                    helpdeskAssignments,
                    mailRecipients,
                    mobileDevices,
                    _loadedMobilePhonePushNotificationTokens,
                    _loadedEmployees,
                    _loadedUsers,
                    helpdeskTypes,
                    helpdeskCategories,
                    helpdeskPriorities,
                    helpdeskStates), x => x.Name);
            }
        }

        #region production
        /// <summary>
        /// Clears every cache and the bound collection first, so loaders that fail leave empty
        /// lists and the view never mixes old and new models. Loading, error display and model
        /// building then run as in DoInitialize, but inside a loading state with a reload text.
        /// Save calls this after a full success.
        /// </summary>
        public async Task Reload()
        {
            _loadedNotificationSettings.Clear();
            _loadedHelpdeskSettings.Clear();
            _loadedHelpdeskEmployeeAssignments.Clear();
            _loadedMailSettings.Clear();
            _loadedMailRecipients.Clear();
            _loadedMobilePushSettings.Clear();
            _loadedMobilePushSettingAssignedDevices.Clear();
            _loadedMobilePhonePushNotificationTokens.Clear();
            _loadedEmployees.Clear();
            _loadedUsers.Clear();
            _loadedHelpdeskTypes.Clear();
            _loadedHelpdeskCategories.Clear();
            _loadedHelpdeskPriorities.Clear();
            _loadedHelpdeskStates.Clear();
            NotificationSettings.Clear();
            LoadingText = LocalizedStrings.UpdateDeviceOverviewViewModel_ReloadData_Aktualisiere_Daten____;
            // IsLoadingHelper.Set ties IsLoading to this using block, which covers both the load
            // and the rebuild.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await LoadData();
                if (_errorMessages.Any())
                {
                    MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings.NoticationSettingsErrorView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    _errorMessages.Clear();
                }
                CreateData();
            }
        }

        /// <summary>
        /// Only a template that is already saved (I3D not 0) and is not yet the default can be made
        /// the default.
        /// </summary>
        private bool CanSet()
        {
            return SelectedNotificationSetting != null
                   && SelectedNotificationSetting.I3D != 0
                   && !SelectedNotificationSetting.IsDefault;
        }

        /// <summary>
        /// Moves the IsDefault flag. The current default is cleared and saved first, then the
        /// selected template is flagged and saved, so the list carries the flag on one template.
        /// Only the template flag changes here; the global default customer assignment is moved by
        /// AssignDefaultGlobally. If either save fails, an error is shown and the method stops
        /// before the parent is reset.
        /// </summary>
        private async Task SetNotificationAsDefault()
        {
            var currentDefaultSetting = NotificationSettings.FirstOrDefault(x => x.IsDefault); // Hole die alte Standard-Einstellung

            if (currentDefaultSetting != null)
            {
                // Entfernt alte Standardvorlage
                currentDefaultSetting.IsDefault = false;

                // An unsaved old default (I3D 0) changes only in memory.
                if (currentDefaultSetting.I3D != 0)
                {
                    var saveOldDefaultResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(currentDefaultSetting.ToDto().ObjectToList());
                    if (saveOldDefaultResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeichernDerAltenStandardvorlageIstEinFehlerAufgetreten01, Environment.NewLine, saveOldDefaultResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_FehlerBeimSpeichernDerAltenStandardvorlage, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }

            // Neue Standard Einstellung setzen
            SelectedNotificationSetting.IsDefault = true;
            var saveNewDefaultResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(SelectedNotificationSetting.ToDto().ObjectToList());
            if (saveNewDefaultResult.IsError)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeichernDerNeuenStandardvorlageIstEinFehlerAufgetreten01, Environment.NewLine, saveNewDefaultResult.Message),
                    LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_FehlerBeimSpeichernDerNeuenStandardvorlage, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Makes the assignment view reload so it shows the new default.
            _parent.NotificationSettingsAssignmentViewModel.IsLoaded = false;
            MessageManager.Show(LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_DieVorlageWurdeErfolgreichAlsStandardGesetzt,
                LocalizedStrings.NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_VorlageAlsStandardSetzenErfolgreich, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// The reverse of CanSet's flag check: only a saved template that is already the default
        /// can be assigned globally.
        /// </summary>
        private bool CanAssignDefaultGlobally()
        {
            return SelectedNotificationSetting != null
                   && SelectedNotificationSetting.I3D != 0
                   && SelectedNotificationSetting.IsDefault;
        }

        /// <summary>
        /// Replaces the global assignment with one for the selected template, then resets the
        /// parent's assignment view. AssignNewDefault shows its own errors and returns normally, so
        /// the parent is reset even when the assignment stopped early.
        /// </summary>
        private async Task AssignDefaultGlobally()
        {
            await AssignNewDefault(true, SelectedNotificationSetting);
            _parent.NotificationSettingsAssignmentViewModel.IsLoaded = false;
        }

        /// <summary>
        /// Asks for a name and a default flag in a fixed-size dialog, saves a new template, and
        /// inserts it into the sorted list as the selection. A null dialog result counts as cancel,
        /// the same as false.
        /// </summary>
        private async Task AddNewNotificationSetting()
        {
            bool isNewDefault = false;

            WindowSettings windowSettings = WindowSettings.WithSize(400, 175, 400, 175).NoResize();
            var viewModel = new AddNewNotificationSettingViewModel();
            var saved = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, windowSettings);
            if (!saved.GetValueOrDefault())
            {
                return;
            }
            // Looked up before the new model exists, so it can only find an existing template.
            var currentDefaultSetting = NotificationSettings.FirstOrDefault(x => x.IsDefault); // Hole die alte Standard-Einstellung

            var notificationSetting = new NotificationSettingModel(
                _loadedHelpdeskTypes,
                _loadedHelpdeskCategories,
                _loadedHelpdeskPriorities,
                _loadedHelpdeskStates,
                viewModel.Name, false);
            // When the new template is to be the default, an existing default is cleared and, if
            // stored, written back. isNewDefault becomes true only when an existing default is
            // replaced, and only then does AssignNewDefault replace the global assignment.
            if (viewModel.IsDefault)
            {
                if (currentDefaultSetting != null)
                {
                    isNewDefault = true;
                    currentDefaultSetting.IsDefault = false;

                    if (currentDefaultSetting.I3D != 0)
                    {
                        var saveOldDefaultResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(currentDefaultSetting.ToDto().ObjectToList());
                    }
                }
                notificationSetting.IsDefault = true;
            }
            var saveResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(notificationSetting.ToDto().ObjectToList());
            if (saveResult.IsError)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, notificationSetting.Name, saveResult.Message),
                    LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The service returns the saved rows; the first row's I3D becomes the new template's
            // key, which AssignNewDefault needs to link a default assignment to it.
            notificationSetting.I3D = saveResult.Data.First().I3D;
            // When isNewDefault is false, AssignNewDefault saves only an assignment the model
            // already carries.
            await AssignNewDefault(isNewDefault, notificationSetting);

            NotificationSettings.AddSorted(notificationSetting, x => x.Name);
            SelectedNotificationSetting = notificationSetting;
        }

        private bool CanAdd()
        {
            return SelectedNotificationSetting != null;
        }

        /// <summary>
        /// Creates a copy of the selected template: a new non-default template named after it, then
        /// copies of its stored helpdesk and e-mail sub-settings. Revisors, mail recipients and
        /// mobile-push data are not carried over, and the copied sub-settings start with empty
        /// lists. A failed template save stops here; a failed sub-setting save shows an error, but
        /// the copy is still added and selected.
        /// </summary>
        private async Task AddNewNotificationFromSelectedSetting()
        {
            // The name is built from the original name, the localized copy text, GetCopyCounter
            // and a closing parenthesis.
            var notificationSetting = new NotificationSettingModel(
                _loadedHelpdeskTypes,
                _loadedHelpdeskCategories,
                _loadedHelpdeskPriorities,
                _loadedHelpdeskStates,
                SelectedNotificationSetting.Name + LocalizedStrings.NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Kopie + GetCopyCounter() + ")", false);
            var saveResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(notificationSetting.ToDto().ObjectToList());
            if (saveResult.IsError)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, saveResult.Message),
                    LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            notificationSetting.I3D = saveResult.Data.First().I3D;

            // Only sub-settings already stored (I3D not 0) are copied. Setting the DTO's I3D to 0
            // and pointing NotificationSettingI3D at the new template makes the upsert insert a
            // new row instead of overwriting the original one.
            if (SelectedNotificationSetting.HelpdeskSetting.I3D != 0)
            {
                var helpdeskSettingDto = SelectedNotificationSetting.HelpdeskSetting.ToDto();
                helpdeskSettingDto.I3D = 0;
                helpdeskSettingDto.NotificationSettingI3D = notificationSetting.I3D;
                var saveHelpdeskResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationHelpdeskSettings(helpdeskSettingDto.ObjectToList());
                if (saveHelpdeskResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Ticketeinstellung_ist_ein_Fehler_aufgetreten_,
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // The saved row is wrapped in a new model with an empty revisor list and the
                    // current lookup lists.
                    notificationSetting.HelpdeskSetting = new NotificationHelpdeskSettingModel(saveHelpdeskResult.Data.First(), new(), _loadedEmployees, _loadedHelpdeskTypes, _loadedHelpdeskCategories, _loadedHelpdeskPriorities, _loadedHelpdeskStates);
                }
            }

            if (SelectedNotificationSetting.EmailSetting.I3D != 0)
            {
                var mailSettingDto = SelectedNotificationSetting.EmailSetting.ToDto();
                mailSettingDto.I3D = 0;
                mailSettingDto.NotificationSettingI3D = notificationSetting.I3D;
                var saveMailResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationEmailSettings(mailSettingDto.ObjectToList());
                if (saveMailResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Maileinstellung_ist_ein_Fehler_aufgetreten_,
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // The copied e-mail row is wrapped the same way, with an empty recipient list.
                    notificationSetting.EmailSetting = new NotificationEmailSettingModel(saveMailResult.Data.First(), new(), _loadedEmployees);
                }
            }

            NotificationSettings.AddSorted(notificationSetting, x => x.Name);
            SelectedNotificationSetting = notificationSetting;
        }

        /// <summary>
        /// Counts templates whose name contains the selected name, case-sensitively, including the
        /// selected template itself, so the result is at least 1 while the selection is in the
        /// list. Example: with "Alpha" selected and the list holding "Alpha", one copy named after
        /// it, and "Beta", the count is 2.
        /// </summary>
        private int GetCopyCounter()
        {
            return NotificationSettings.Count(setting => setting.Name.Contains(SelectedNotificationSetting.Name));
        }

        private bool CanDeleteNotification()
        {
            return SelectedNotificationSetting != null;
        }

        /// <summary>
        /// Refuses to delete the default template, asks for confirmation, then deletes the helpdesk
        /// sub-setting, the e-mail sub-setting and the template, in that order. Each step runs only
        /// for rows already stored (I3D not 0). Any failure stops the remaining steps and leaves
        /// earlier deletions in place. A template that was never saved is only removed from the
        /// list.
        /// </summary>
        private async Task DeleteNotificationSetting()
        {
            if (SelectedNotificationSetting.IsDefault)
            {
                MessageManager.Show(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage1IstAlsStandardDefiniert0UmDieseVorlageLöschenZuKönnenMüssenSieErsteEineNeueVorlageAlsStandardDefinieren, Environment.NewLine, SelectedNotificationSetting.Name),
                    LocalizedStrings.AddNewNotificationSettingView_VorlageIstStandard, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Captured once and used in both the confirmation and the success message.
            string settingName = SelectedNotificationSetting.Name;
            var result = MessageManager.Show(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_MöchtenSieDieVorlage0WirklichLöschen, settingName),
                LocalizedStrings.NotificationSettingsConfigurationView_VorlageLöschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            if (SelectedNotificationSetting.HelpdeskSetting.I3D != 0)
            {
                var deleteHelpdeskResult = await _notificationSettingsService.DeleteMonCheckNotificationHelpdeskSettings(new MonCheckNotificationHelpdeskSettingsFilter
                {
                    I3Ds = SelectedNotificationSetting.HelpdeskSetting.I3D.ObjectToList(),
                });
                if (deleteHelpdeskResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteHelpdeskResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            if (SelectedNotificationSetting.EmailSetting.I3D != 0)
            {
                var deleteMailResult = await _notificationSettingsService.DeleteMonCheckNotificationEmailSettings(new MonCheckNotificationEmailSettingFilter
                {
                    I3Ds = SelectedNotificationSetting.EmailSetting.I3D.ObjectToList(),
                });
                if (deleteMailResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerMaileinstellungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteMailResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            if (SelectedNotificationSetting.I3D != 0)
            {
                var deleteSettingResult = await _notificationSettingsService.DeleteNotificationSettings(new MonCheckNotificationSettingsFilter
                {
                    I3Ds = SelectedNotificationSetting.I3D.ObjectToList(),
                });
                if (deleteSettingResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerBenachrichtigungseinstellungIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteSettingResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // The model leaves the list only after every stored part is deleted. Afterwards the
            // selection is cleared, and the assignment view is reset so it reloads without this
            // template.
            NotificationSettings.Remove(SelectedNotificationSetting);
            MessageManager.Show(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage0WurdeErfolgreichGelöscht, settingName),
                LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_VorlageErfolgreichGelöscht, MessageBoxButton.OK, MessageBoxImage.Information);
            SelectedNotificationSetting = null;
            _parent.NotificationSettingsAssignmentViewModel.IsLoaded = false;
        }

        /// <summary>
        /// Hilfsfunktion, um die vorletzte (alte Standardvorlage) und die letzte Standardvorlage (neue Standardvorlage) zu speichern.
        /// </summary>
        /// <param name="isNewDefault">Bestimmt ob für die Vorlage eine neue Standardvorlage erstellt werden soll. (Wenn ja -> Für die letzte (neue Standardvorlage) wird ein Standardzuweisungs-Datensatz erstellt.)</param>
        /// <param name="newSetting">Die neue Standardvorlage</param>
        private async Task AssignNewDefault(bool isNewDefault, NotificationSettingModel newSetting)
        {
            // Prüft ob neue Standardvorlage zugewiesen werden soll: Wenn ja wird die letzte (neue Standardvorlage) ein Standardzuweisungs-Datensatz erstellt.
            if (isNewDefault)
            {
                // Lädt die DefaultCustomerAssignments und entfernt diese -> Dies betrifft die vorletzte Standardvorlage. Die Standardzuweisungs-Datensätze werden gelöscht.
                var defaultCustomerAssignmentFilter = new MonCheckNotificationSettingsCustomerAssignmentsFilter();
                // The filter is empty, so all customer assignments are loaded. A load error stops
                // before anything is deleted or saved.
                var currentDefaultAssignmentsResult = await _notificationSettingsService.GetMonCheckNotificationSettingsCustomerAssignments(defaultCustomerAssignmentFilter);
                if (currentDefaultAssignmentsResult.IsError)
                {
                    MessageManager.ShowError(LocalizedStrings.NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimLadenDerAktuellenGlobalenKundenzuweisungenIstEinFehlerAufgetreten,
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Prüft ob eine Default-Zuweisung (CustomerAssignment mit CustomerI3D/CustomerSiteI3D mit NULL) vorhanden ist.
                var currentDefaultAssignments = currentDefaultAssignmentsResult.Data;
                // Only the first row with neither customer nor site is deleted. Example: of the
                // rows (customer 5, site null) and (null, null), only the second is removed.
                var customerAssignment = currentDefaultAssignments?.Where(x => x.CustomerI3D == null && x.CustomerSiteI3D == null).FirstOrDefault();
                if (customerAssignment != null)
                {
                    var deleteResult = await _notificationSettingsService.DeleteMonCheckNotificationSettingsCustomerAssignments(new MonCheckNotificationSettingsCustomerAssignmentsFilter
                    {
                        I3Ds = new List<int> { customerAssignment.I3D },
                    });
                    if (deleteResult.IsError)
                    {
                        MessageManager.ShowError(LocalizedStrings.NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimEntfernenDerGlobalenZuweisungIstEinFehlerAufgetreten,
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                // Da eine neue Standardvorlage zugewiesen wird, wird ein Erstellproperty für die letzte Vorlage gesetzt.
                // Das führt dazu, dass beim speichern im Backend ein Standardzuweisungs-Datensatz erstellt wird.
                newSetting.DefaultAssignment = new NotificationSettingDefaultCustomerAssignmentModel { NotificationSettingI3D = newSetting.I3D };
            }

            // When isNewDefault is false, the setting's existing DefaultAssignment is saved again; a
            // setting without one has no global assignment to save.
            if (newSetting.DefaultAssignment == null)
                return;
            // The model's DefaultAssignment is converted to a DTO; for the model created above,
            // only NotificationSettingI3D is set, pointing at the new default template.
            var newDefaultAssignment = newSetting.DefaultAssignment?.ToDto() ?? new()
            {
                I3D = newSetting.DefaultAssignment.I3D
            };
            
            // A failed save shows the service message. When isNewDefault was true, the old global
            // assignment has already been deleted at this point.
            var saveResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationSettingsCustomerAssignments(newDefaultAssignment.ObjectToList());
            if (saveResult.IsError)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimErstellenDerGlobalenZuweisungIstEinFehlerAufgetreten0, saveResult.Message),
                    LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        /// <summary>
        /// Goes through the SearchText setter, so the list is rebuilt without a filter.
        /// </summary>
        private void ClearSearchText()
        {
            SearchText = string.Empty;
        }

        /// <summary>
        /// Revisor and recipient choices come from the loaded employees, so an empty employee list
        /// disables both add commands.
        /// </summary>
        private bool CanAddEmployee()
        {
            return _loadedEmployees.Any();
        }

        /// <summary>
        /// Delegated to the selected model's helpdesk sub-setting, which receives the loaded
        /// employees as its choice list.
        /// </summary>
        private async Task AddNewHelpdeskRevisor()
        {
            await SelectedNotificationSetting.HelpdeskSetting.AddNewHelpdeskRevisor(_loadedEmployees);
        }

        /// <summary>
        /// The null-conditional chain makes a missing selection, sub-setting or revisor count as
        /// "cannot delete".
        /// </summary>
        private bool CanDeleteRevisor()
        {
            return SelectedNotificationSetting?.HelpdeskSetting?.SelectedHelpdeskRevisor != null;
        }

        private async Task DeleteHelpdesRevisor()
        {
            await SelectedNotificationSetting.HelpdeskSetting.DeleteHelpdesRevisor();
        }

        private async Task AddMailRecipent()
        {
            // Delegated to the selected model's e-mail sub-setting, which receives the loaded
            // employees.
            await SelectedNotificationSetting.EmailSetting.AddMailRecipient(_loadedEmployees);
        }

        private bool CanDeleteMailRecipent()
        {
            // Same null-safe chain as CanDeleteRevisor, for the selected mail recipient.
            return SelectedNotificationSetting?.EmailSetting?.SelectedMailRecipient != null;
        }

        private async Task DeleteMailRecipent()
        {
            await SelectedNotificationSetting.EmailSetting.DeleteMailRecipient();
        }

        private async Task AddMobileRecipient()
        {
            // Delegated to the mobile-push sub-setting without an employee list; the candidate
            // devices come from the model itself.
            await SelectedNotificationSetting.MobilePushSetting.AddMobileRecipient();
        }

        private bool CanDeleteMobileRecipient()
        {
            // True only when a mobile device is selected in the current model's push sub-setting.
            return SelectedNotificationSetting?.MobilePushSetting?.SelectedMobileDevice != null;
        }

        private void DeleteMobileRecipient()
        {
            SelectedNotificationSetting.MobilePushSetting.DeleteMobileRecipient();
        }

        /// <summary>
        /// Saving requires a selected template with at least one enabled channel, and each enabled
        /// channel must have its required fields. Ticket needs short description, description,
        /// type, category, priority and open state; e-mail needs subject, body and sender; mobile
        /// push needs title and body. Whitespace-only text counts as empty. Example: e-mail enabled
        /// with subject "Alarm" but a blank body gives false.
        /// </summary>
        private bool CanSave()
        {
            if (SelectedNotificationSetting == null)
            {
                return false;
            }
            if (!SelectedNotificationSetting.HelpdeskSetting.IsEnabled
                && !SelectedNotificationSetting.EmailSetting.IsEnabled
                && !SelectedNotificationSetting.MobilePushSetting.IsEnabled)
            {
                return false;
            }
            if (SelectedNotificationSetting.HelpdeskSetting.IsEnabled
                && (string.IsNullOrWhiteSpace(SelectedNotificationSetting.HelpdeskSetting.ShortDescription)
                    || string.IsNullOrWhiteSpace(SelectedNotificationSetting.HelpdeskSetting.Description)
                    || SelectedNotificationSetting.HelpdeskSetting.SelectedType == null
                    || SelectedNotificationSetting.HelpdeskSetting.SelectedCategory == null
                    || SelectedNotificationSetting.HelpdeskSetting.SelectedPriority == null
                    || SelectedNotificationSetting.HelpdeskSetting.SelectedOpenState == null))
            {
                return false;
            }
            if (SelectedNotificationSetting.EmailSetting.IsEnabled
                && (string.IsNullOrWhiteSpace(SelectedNotificationSetting.EmailSetting.Subject)
                    || string.IsNullOrWhiteSpace(SelectedNotificationSetting.EmailSetting.Body)
                    || string.IsNullOrWhiteSpace(SelectedNotificationSetting.EmailSetting.MailFrom)))
            {
                return false;
            }
            if (SelectedNotificationSetting.MobilePushSetting.IsEnabled
                && (string.IsNullOrWhiteSpace(SelectedNotificationSetting.MobilePushSetting.Title)
                    || string.IsNullOrWhiteSpace(SelectedNotificationSetting.MobilePushSetting.Body)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Command entry point: shows the save text and the loading state around Save.
        /// </summary>
        private async Task DoSave()
        {
            LoadingText = LocalizedStrings.NotificationSettingsConfigurationViewModel_DoSave_Speichere_Einstellung____;
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await Save();
            }
        }

        /// <summary>
        /// Saves the template first, because its I3D becomes the foreign key of every sub-setting,
        /// then handles ticket, e-mail and mobile push in that order. An enabled channel is
        /// upserted with its child rows; a disabled one has its stored rows deleted. The first
        /// failure shows an error and returns, so earlier steps stay saved and no reload happens.
        /// On full success it confirms and calls Reload, which rebuilds all models from the server.
        /// </summary>
        protected override async Task Save()
        {
            // Repeats CanSave's no-channel rule, so a direct call to Save reports it instead of
            // saving a template with no channel.
            if (!SelectedNotificationSetting.HelpdeskSetting.IsEnabled
                && !SelectedNotificationSetting.EmailSetting.IsEnabled
                && !SelectedNotificationSetting.MobilePushSetting.IsEnabled)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_FürDieVorlage0IstKeineEinstellungGetroffenWorden, SelectedNotificationSetting.Name),
                    LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var saveSettingResult = await _notificationSettingsService.SaveOrUpdateNotificationSettings(SelectedNotificationSetting.ToDto().ObjectToList());
            if (saveSettingResult.IsError)
            {
                MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, saveSettingResult.Message),
                    LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The first returned row's I3D is written back so the sub-settings below can point to
            // it.
            SelectedNotificationSetting.I3D = saveSettingResult.Data.First().I3D;
            if (SelectedNotificationSetting.HelpdeskSetting.IsEnabled)
            {
                SelectedNotificationSetting.HelpdeskSetting.NotificationSettingI3D = SelectedNotificationSetting.I3D;
                var saveHelpdeskResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationHelpdeskSettings(SelectedNotificationSetting.HelpdeskSetting.ToDto().ObjectToList());
                if (saveHelpdeskResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, saveHelpdeskResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The stored helpdesk row's I3D becomes the revisors' foreign key. All revisors
                // are saved in one batch call, and an empty revisor list makes no call.
                SelectedNotificationSetting.HelpdeskSetting.I3D = saveHelpdeskResult.Data.First().I3D;
                var helpdeskAssignments = new List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>();
                if (SelectedNotificationSetting.HelpdeskSetting.AdditionalHelpdeskRevisors.Any())
                {
                    foreach (var helpdeskAssignment in SelectedNotificationSetting.HelpdeskSetting.AdditionalHelpdeskRevisors)
                    {
                        helpdeskAssignment.NotificationHelpdeskSettingI3D = SelectedNotificationSetting.HelpdeskSetting.I3D;
                        var helpdeskAssignmentDto = helpdeskAssignment.ToDto();
                        helpdeskAssignments.Add(helpdeskAssignmentDto);
                    }
                    var saveHelpdeskAssignmentResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationHelpdeskSettingsEmployeeAssignments(helpdeskAssignments);
                    if (saveHelpdeskAssignmentResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerZusätzlichenBearbeiterIstFolgenderFehlerAufgetreten01, Environment.NewLine, saveHelpdeskAssignmentResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            else
            {
                // Disabling deletes the stored helpdesk row first, then the revisor rows by their
                // own I3Ds. It then clears the in-memory revisor list, so enabling the channel
                // again starts with none.
                if (SelectedNotificationSetting.HelpdeskSetting.I3D != 0)
                {
                    var deleteHelpdeskResult = await _notificationSettingsService.DeleteMonCheckNotificationHelpdeskSettings(new MonCheckNotificationHelpdeskSettingsFilter
                    {
                        I3Ds = SelectedNotificationSetting.HelpdeskSetting.I3D.ObjectToList(),
                    });
                    if (deleteHelpdeskResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteHelpdeskResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                if (SelectedNotificationSetting.HelpdeskSetting.AdditionalHelpdeskRevisors.Any())
                {
                    var deleteHelpdeskAssignmentResult = await _notificationSettingsService.DeleteMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new MonCheckNotificationHelpdeskEmployeeAssignmentsFilter
                    {
                        I3Ds = SelectedNotificationSetting.HelpdeskSetting.AdditionalHelpdeskRevisors.Select(x => x.I3D).ToList(),
                    });
                    if (deleteHelpdeskAssignmentResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZusätzlichenBearbeiterIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteHelpdeskAssignmentResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    SelectedNotificationSetting.HelpdeskSetting.AdditionalHelpdeskRevisors.Clear();
                }
            }
            
            if (SelectedNotificationSetting.EmailSetting.IsEnabled)
            {
                SelectedNotificationSetting.EmailSetting.NotificationSettingI3D = SelectedNotificationSetting.I3D;
                var saveMailResult = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationEmailSettings(SelectedNotificationSetting.EmailSetting.ToDto().ObjectToList());
                if (saveMailResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerMaileinstellungIstFolgenderFehlerAufgetreten01, Environment.NewLine, saveMailResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The stored e-mail row's I3D is copied into each recipient before all recipients
                // are sent in one batch; with no recipients no call is made.
                SelectedNotificationSetting.EmailSetting.I3D = saveMailResult.Data.First().I3D;
                if (SelectedNotificationSetting.EmailSetting.AdditionalMailRecipients.Any())
                {
                    var mailRecipientTasks = new List<MonCheckNotificationEmailRecipientDTO>();
                    foreach (var mailRecipient in SelectedNotificationSetting.EmailSetting.AdditionalMailRecipients)
                    {
                        mailRecipient.NotificationEmailSettingI3D = SelectedNotificationSetting.EmailSetting.I3D;
                        var mailRecipientDto = mailRecipient.ToDto();
                        mailRecipientTasks.Add(mailRecipientDto);
                    }
                    var saveRecipientResults = await _notificationSettingsService.SaveOrUpdateMonCheckNotificationEmailRecipients(mailRecipientTasks);
                    if (saveRecipientResults.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerMailEmpfängerIstFolgenderFehlerAufgetreten01, Environment.NewLine, saveRecipientResults.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            else
            {
                // Here the recipients are deleted before the e-mail row, and the in-memory
                // recipient list is cleared after their deletion succeeds.
                if (SelectedNotificationSetting.EmailSetting.AdditionalMailRecipients.Any())
                {
                    var deleteMailRecipientsResult = await _notificationSettingsService.DeleteMonCheckNotificationEmailRecipients(new MonCheckNotificationEmailRecipientFilter
                    {
                        I3Ds = SelectedNotificationSetting.EmailSetting.AdditionalMailRecipients.Select(x => x.I3D).ToList(),
                    });
                    if (deleteMailRecipientsResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZusätzlichenMailEmpfängerIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteMailRecipientsResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    SelectedNotificationSetting.EmailSetting.AdditionalMailRecipients.Clear();
                }
                if (SelectedNotificationSetting.EmailSetting.I3D != 0)
                {
                    var deleteMailResult = await _notificationSettingsService.DeleteMonCheckNotificationEmailSettings(new MonCheckNotificationEmailSettingFilter
                    {
                        I3Ds = SelectedNotificationSetting.EmailSetting.I3D.ObjectToList(),
                    });
                    if (deleteMailResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerMaileinstellungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, deleteMailResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            
            // The mobile-push row is upserted, then its device assignments are replaced as a
            // whole: stored assignments are deleted by MobilePushSettingI3D, and the current
            // AssignedMobileDevices are inserted. Example: devices A and B stored, B and C
            // selected, so A and B are deleted and B and C are inserted.
            if (SelectedNotificationSetting.MobilePushSetting.IsEnabled)
            {
                SelectedNotificationSetting.MobilePushSetting.NotificationSettingI3D = SelectedNotificationSetting.I3D;
                var saveMobilePushResult = await _notificationSettingsService.SaveOrUpdateNotificationMobilePushSettings(SelectedNotificationSetting.MobilePushSetting.ToDto().ObjectToList());
                // Alias of the save result; its first row's I3D keys the new device assignments,
                // which also covers a push setting created by this save.
                var saved = saveMobilePushResult;
                if (saveMobilePushResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, saveMobilePushResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The delete runs only when the model already has a stored I3D. The model's I3D is
                // not updated from the save result, so a push setting created just now skips this
                // step.
                if (SelectedNotificationSetting.MobilePushSetting.I3D != 0)
                {
                    var deleteMobilePushDevicessResult = await _notificationSettingsService.DeleteMobilePushSettingAssignedDevices(new MonCheckNotificationMobilePushSettingAssignedDevicesFilter
                    {
                        MobilePushSettingI3Ds = SelectedNotificationSetting.MobilePushSetting.I3D.ObjectToList(),
                    });
                    if (deleteMobilePushDevicessResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, deleteMobilePushDevicessResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                // Each assignment links the saved push setting to the token I3D of one selected
                // device; with no devices, an empty list is sent.
                var mobilePushAssignmentModels = SelectedNotificationSetting.MobilePushSetting.AssignedMobileDevices.Select(x => new MonCheckNotificationMobilePushSettingAssignedDeviceDTO
                {
                    MobilePushSettingI3D = saved.Data.First().I3D,
                    MobilePhonePushTokenI3D = x.PhoneToken.I3D,
                }).ToList();
                var saveMobilePushDevicesResult = await _notificationSettingsService.SaveOrUpdateMobilePushSettingAssignedDevices(mobilePushAssignmentModels);
                if (saveMobilePushDevicesResult.IsError)
                {
                    MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, saveMobilePushDevicesResult.Message),
                        LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            else
            {
                // Device assignments are deleted before the push-setting row; a push setting that
                // was never stored needs no deletion.
                if (SelectedNotificationSetting.MobilePushSetting.I3D != 0)
                {
                    var deleteMobilePushDevicessResult = await _notificationSettingsService.DeleteMobilePushSettingAssignedDevices(new MonCheckNotificationMobilePushSettingAssignedDevicesFilter
                    {
                        MobilePushSettingI3Ds = SelectedNotificationSetting.MobilePushSetting.I3D.ObjectToList(),
                    });
                    if (deleteMobilePushDevicessResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, deleteMobilePushDevicessResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    var deleteMobilePushResult = await _notificationSettingsService.DeleteNotificationMobilePushSettings(new MonCheckNotificationMobilePushSettingsFilter
                    {
                        I3Ds = SelectedNotificationSetting.MobilePushSetting.I3D.ObjectToList(),
                    });
                    if (deleteMobilePushResult.IsError)
                    {
                        MessageManager.ShowError(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02, Environment.NewLine, SelectedNotificationSetting.Name, deleteMobilePushResult.Message),
                            LocalizedStrings.NotificationSettingsConfigurationView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
           
            // The success message is shown before Reload, which clears and refills every list.
            MessageManager.Show(string.Format(LocalizedStrings.NotificationSettingsConfigurationViewModel_SaveNotification_DasSpeichernDerVorlage0WarErfolgreich, SelectedNotificationSetting.Name),
                LocalizedStrings.Speichern, MessageBoxButton.OK, MessageBoxImage.Information);
            await Reload();
        }

        /// <summary>
        /// Rebuilds the list from the loaded DTOs, then removes names that do not match. Because
        /// the models are recreated from the last load, only data held in the _loaded* lists
        /// appears after a search.
        /// </summary>
        private void DoSearch()
        {
            NotificationSettings.Clear();
            CreateNotificationData();
            FilterList();
        }

        private void FilterList()
        {
            // A blank or whitespace-only search keeps the full list.
            if (string.IsNullOrWhiteSpace(SearchText))
            {
                return;
            }
            // Regex.Escape makes the search text a literal, so characters such as '.' or '(' match
            // themselves; the match is case-insensitive and can fall anywhere in the name.
            // Example: "mail" keeps "Mail Alarm" and removes "Ticket". ToList takes a snapshot, so
            // removing from NotificationSettings inside the loop is allowed.
            var filteredSettings = NotificationSettings.ToList().Where(setting => !(Regex.IsMatch(setting.Name, Regex.Escape(SearchText), RegexOptions.IgnoreCase)));
            foreach (var remove in filteredSettings)
            {
                NotificationSettings.Remove(remove);
            }
        }
        #endregion
    }
}
