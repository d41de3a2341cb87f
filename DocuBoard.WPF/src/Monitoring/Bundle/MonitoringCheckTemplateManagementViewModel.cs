/*
 * Lists check templates and lets the user create, edit or delete them, or, in selection mode, pick
 * some of them. Initialize must be awaited first: it loads the templates, sets the selection mode
 * and then reads the Falcon settings. Creating and editing are handed to MonCheckEditHelper, and
 * created templates come back as OnMonCheckCreated events that are appended to the list. Accept
 * closes the screen with a true result once at least one template is selected.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Events.Monitoring.Checks;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Bundle
{
    public class MonitoringCheckTemplateManagementViewModel : Screen, IHandle<OnMonCheckCreated>
    {
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IMessageManager _messageManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IAppSettingsService _appSettingsService;

        #region Private Members

        private ObservableCollection<MonitoringCheckTemplateItem> _checkTemplates;
        private MonitoringCheckTemplateItem _selectedCheckTemplate;
        private bool _isSelectionMode;
        private bool _isFalconSecureEnabled;

        #endregion Private Members

        #region Constructors

        public MonitoringCheckTemplateManagementViewModel(IMonitoringCheckService monitoringCheckService,
            IMessageManager messageManager,
            IEventAggregator eventAggregator,
            IAppSettingsService appSettingsService
            )
        {
            _monitoringCheckService = monitoringCheckService;
            _messageManager = messageManager;
            _eventAggregator = eventAggregator;
            _appSettingsService = appSettingsService;
            // Subscribing on the published thread means HandleAsync runs on whichever thread
            // publishes the event, and it changes CheckTemplates from that thread.
            _eventAggregator.SubscribeOnPublishedThread(this);

            DisplayName = LocalizedStrings.MonitoringCheckTemplateManagementViewModel_KonfigurierteChecks;
            InitializeCommands();
        }

        #endregion

        #region Commands

        public ICommand CreateCheckTemplateCommand { get; private set; }
        public ICommand EditCheckTemplateCommand { get; private set; }
        public ICommand DeleteCheckTemplateCommand { get; private set; }
        public ICommand AcceptCommand { get; private set; }

        #endregion Commands

        #region Properties

        public bool IsFalconSecureEnabled
        {
            get => _isFalconSecureEnabled;
            set => Set(ref _isFalconSecureEnabled, value, nameof(IsFalconSecureEnabled));
        }

        public ObservableCollection<MonitoringCheckTemplateItem> CheckTemplates
        {
            get => _checkTemplates;
            set => Set(ref _checkTemplates, value, nameof(CheckTemplates));
        }

        public MonitoringCheckTemplateItem SelectedCheckTemplate
        {
            get => _selectedCheckTemplate;
            set => Set(ref _selectedCheckTemplate, value, nameof(SelectedCheckTemplate));
        }
        public bool IsSelectionMode
        {
            get => _isSelectionMode;
            set => Set(ref _isSelectionMode, value, nameof(IsSelectionMode));
        }
        #endregion  Properties

        #region Methods

        /// <summary>
        /// The check type comes from the command parameter. This method adds nothing to
        /// CheckTemplates; items are appended only in HandleAsync.
        /// </summary>
        private void CreateCheckTemplate(MonCheckType checkType)
        {
            MonCheckEditHelper.ShowCreateCheckTemplateView(checkType);
        }

        private void EditCheckTemplate()
        {
            // Requires SelectedCheckTemplate to be non-null, which CanEditCheckTemplate checks
            // before the command runs.
            MonCheckEditHelper.ShowEditCheckTemplateView(SelectedCheckTemplate.MonCheck);
        }

        private bool CanEditCheckTemplate()
        {
            return SelectedCheckTemplate != null;
        }

        private async Task DeleteCheckTemplate()
        {
            var result = _messageManager.Show(string.Format(LocalizedStrings.MonitoringCheckTemplateManagementViewModel_DeleteCheckTemplate_WollenSieDieAusgewählteCheckVorlageWirklichLöschen0DieseWirdDannAuchVonJedemGerätEntfernt, Environment.NewLine), LocalizedStrings.Warnung, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                // Only an explicit Yes goes on; No, Cancel or closing the box leaves the template
                // untouched.
                if (result != MessageBoxResult.Yes) { return; }

            // The filter holds only the selected template's I3D, as a one-element list, so this
            // call targets that single check.
            await _monitoringCheckService.DeleteMonChecks(new MonCheckFilter()
            {
                I3Ds = SelectedCheckTemplate.MonCheck.I3D.ObjectToList(),
            });
            // The same item that was sent to the service is removed, which keeps the grid in step
            // without reloading it.
            CheckTemplates.Remove(SelectedCheckTemplate);
        }

        private bool CanDeleteCheckTemplate()
        {
            return SelectedCheckTemplate != null;
        }

        private void Accept()
        {
            TryCloseAsync(true);
        }
        private bool CanAccept()
        {
            // Null-safe: before Initialize fills CheckTemplates, or while no item is checked,
            // Accept cannot run.
            return CheckTemplates?.Any(x => x.IsSelected) == true;
        }
        #endregion Methods

        #region Initialization

        private void InitializeCommands()
        {
            // The command parameter is passed through as the MonCheckType to create, so each
            // create control supplies its own check type.
            CreateCheckTemplateCommand = new DelegateCommand<MonCheckType>(
                execute: CreateCheckTemplate);

            EditCheckTemplateCommand = new DelegateCommand(
                execute: EditCheckTemplate,
                canExecute: CanEditCheckTemplate);

            // The delete command is asynchronous because it awaits the service call. It shares the
            // rule that a template must be selected with the edit command.
            DeleteCheckTemplateCommand = new AsyncCommand(
                execute: DeleteCheckTemplate,
                canExecute: CanDeleteCheckTemplate);

            AcceptCommand = new DelegateCommand(
                execute: Accept,
                canExecute: CanAccept
            );
        }

        public async Task Initialize(bool isSelectionMode = false)
        {
            var userCheckResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter() { IsTemplate = true });
            // On error the method shows a message and returns early. CheckTemplates,
            // IsSelectionMode and IsFalconSecureEnabled keep the values they had before the call.
            if (userCheckResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonitoringCheckTemplateManagementViewModel_Initialize_FehlerBeimLadenDerCheckVorlagen01, Environment.NewLine, userCheckResult.Message), Application.Current.MainWindow.Title);
                return;
            }

            // Every loaded template starts unselected, even in selection mode. Only templates that
            // arrive later through HandleAsync start selected in that mode.
            CheckTemplates = new ObservableCollection<MonitoringCheckTemplateItem>(userCheckResult.Data.Select(x => new MonitoringCheckTemplateItem(new MonCheck(x), false)));
            IsSelectionMode = isSelectionMode;

            await LoadFalconSettings();
        }

        private async Task LoadFalconSettings()
        {
            try
            {
                var falconSettings = await _appSettingsService.GetFalconApiSettings();
                // A non-blank FalconNestUrl is the only condition for enabling Falcon features;
                // null settings or a blank URL give false.
                IsFalconSecureEnabled = !string.IsNullOrWhiteSpace(falconSettings?.FalconNestUrl);
            }
            catch (Exception ex)
            {
                // A failure while reading the settings is logged and treated as disabled; it is
                // not passed on to the caller of Initialize.
                DocuBoardLogging.DocuBoardBllLogger.Error(DocuBoardLogging.ErrorPrefix + ex.Message, ex);
                IsFalconSecureEnabled = false;
            }
        }

        #endregion Initialization

        #region EventHandling

        public Task HandleAsync(OnMonCheckCreated message, CancellationToken token)
        {
            // Checks that are not templates are ignored. If the list has not been loaded yet, the
            // null-conditional Add drops the event.
            if (message.Check.IsTemplate)
            {
                // In selection mode a newly created template starts selected, which also makes
                // CanAccept true.
                CheckTemplates?.Add(new MonitoringCheckTemplateItem(new MonCheck(message.Check), IsSelectionMode));
            }

            return Task.CompletedTask;
        }

        #endregion
    }
}
