/*
 * Lets the user make a one-time choice between rule-based and hierarchical assignment of Microsoft
 * update policies. Initialize loads the stored decision flag and the assignment mode in parallel
 * from IWindowsUpdateService, and collects failures in a shared list that is shown as one error
 * afterwards. The decision flag feeds CanSave, so the save command is available only while no
 * choice is recorded. Saving asks for confirmation, then writes the decision flag and the chosen
 * mode in a single request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Zenvirix.MVVM.Util.Interfaces;
using static DocuBoard.WPF.Extensions.TaskExtension;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MicrosoftPachmanagement
{
    public sealed class MicrosoftPatchManagementSettingsViewModel : Screen
    {
        private readonly IWindowsUpdateService _updateService;
        private bool _useConditionalAssignments;
        /// <summary>
        /// True once the choice is recorded on the server, or when its state could not be loaded.
        /// While it is true, CanSave returns false.
        /// </summary>
        private bool _hasDecided;
        private bool _isLoading = false;
        private string _loadingMessage;
        /// <summary>
        /// Filled by both load methods during Initialize and emptied after being shown.
        /// </summary>
        private readonly List<string> _errorMessages;

        private readonly IMessageManager _messageManager;

        public MicrosoftPatchManagementSettingsViewModel(
            IWindowsUpdateService updateService,
            IAuthenticationHandler authenticationHandler,
            IMessageManager messageManager)
        {
            _updateService = updateService;
            _messageManager = messageManager;

            // Evaluated once, here. IsEnabled is a plain auto-property, so it raises no change
            // notification if it is set later.
            IsEnabled = authenticationHandler.HasRight(20800083).WaitAndUnwrapException().IsSuccess;
            _errorMessages = new List<string>();
            DisplayName = LocalizedStrings
                .MicrosoftPatchManagementSettingsViewModel_MicrosoftPatchManagementSettingsViewModel_Patch_Management_Einstellungen;

            InitCommands();
        }

        private void InitCommands()
        {
            SaveSettingsCommand = new AsyncCommand(SaveSetting, CanSave);
        }

        public bool UseConditionalAssignments
        {
            get { return _useConditionalAssignments; }
            set { Set(ref _useConditionalAssignments, value); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        public string LoadingMessage
        {
            get { return _loadingMessage; }
            set { Set(ref _loadingMessage, value); }
        }

        public bool IsEnabled { get; set; }

        public ICommand SaveSettingsCommand { get; set; }

        public async Task Initialize()
        {
            // Set before entering the loading scope, so the message is already current while that
            // scope drives IsLoading.
            LoadingMessage =
                LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____;

            using (IsLoadingHelper.Set((x) => IsLoading = x))
            {
                // Both requests run at once. Each writes only its own field plus the shared error
                // list.
                await Task.WhenAll(LoadDecisionSetting(), LoadAssignmentSetting());


                // Errors from either load are joined line by line into one message box. The list
                // is then cleared so a later Initialize does not repeat them.
                if (_errorMessages.Any())
                {
                    _messageManager.ShowError(string.Join(Environment.NewLine, _errorMessages), LocalizedStrings
                        .MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);

                    _errorMessages.Clear();
                }
            }
        }

        private async Task LoadDecisionSetting()
        {
            var result = await _updateService.GetWinUpdatePolicyDecisionSetting();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings
                    .MicrosoftPatchManagementSettingsViewModel_LoadDecisionSetting_Es_ist_ein_Fehler_beim_Laden_der_Einstellungen_aufgetreten);

                DocuBoardLogging.DocuBoardUiLogger.Error(result.Message, result.Exception);

                // Treating an unreadable decision as already made keeps the one-time setting from
                // being saved while its real state is unknown.
                _hasDecided = true;
                return;
            }

            _hasDecided = result.Data.CustomerHasDecidedOnPolicyAssignmentKind;
        }

        private async Task LoadAssignmentSetting()
        {
            var result = await _updateService.GetWinUpdatePolicySetting();
            if (result.IsError)
            {
                _errorMessages.Add(LocalizedStrings
                    .MicrosoftPatchManagementSettingsViewModel_LoadAssignmentSetting_Es_ist_ein_Fehler_beim_Laden_der_Zuweisungseinstellung_aufgetreten);

                DocuBoardLogging.DocuBoardUiLogger.Error(result.Message, result.Exception);
                // Falls back to false, which the save prompt presents as the hierarchical kind.
                UseConditionalAssignments = false;
                return;
            }

            UseConditionalAssignments = result.Data.UseConditionalAssignmentForWindowsUpdatePatchManagement;
        }

        private bool CanSave()
        {
            // This is true before Initialize has run. Afterwards it stays true only if the load
            // reported that no decision exists yet.
            return !_hasDecided;
        }
        private async Task SaveSetting()
        {
            // Placeholder 0 receives a line break and 1 the wording for the selected mode. For
            // example, UseConditionalAssignments true inserts the rule-based wording.
            var saveResult = _messageManager.Show(
                string.Format(
                    LocalizedStrings
                        .MicrosoftPatchManagementSettingsViewModel_SaveSetting_Diese_Einstellung_kann_nur_einmalig_gesetzt_und_danach_nicht_verändert_werden__0_Sind_Sie_sicher__dass_Sie_für_die_Zuweisung_der_Microsoft_Patchrichtlinien_die__1__Art_wählen_möchten_,
                    Environment.NewLine,
                    UseConditionalAssignments
                        ? LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_SaveSetting_regelbasierte
                        : LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_SaveSetting_hierarchische),
                LocalizedStrings
                    .MicrosoftPatchManagementSettingsViewModel_SaveSetting_Diese_Einstellung_endgültig_übernehmen, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            // No, Cancel and closing the box all abort without saving.
            if (saveResult != MessageBoxResult.Yes)
            {
                return;
            }

            LoadingMessage =
                LocalizedStrings
                    .MicrosoftPatchManagementSettingsViewModel_SaveSetting_Einstellungen_werden_gespeichert____;

            using (IsLoadingHelper.Set((x) => IsLoading = x))
            {
                // The decision flag and the mode go in one request, so the mode is recorded
                // together with marking the choice as final.
                var saveRequest = new WinUpdateAppSettingRequest()
                {
                    WindowsUpdatePolicyDecisionSettingDTO = new WindowsUpdatePolicyDecisionSettingDTO()
                    {
                        CustomerHasDecidedOnPolicyAssignmentKind = true
                    },
                    WindowsUpdatePolicySettingDTO = new WindowsUpdatePolicySettingDTO()
                    {
                        UseConditionalAssignmentForWindowsUpdatePatchManagement = UseConditionalAssignments
                    }
                };

                var result = await _updateService.UpdateWinUpdatePolicyDecisionSetting(saveRequest);

                // On failure _hasDecided stays false, since CanSave required that for this command
                // to run, so saving remains possible for another try.
                if (result.IsError)
                {
                    _messageManager.ShowError(
                        LocalizedStrings
                            .MicrosoftPatchManagementSettingsViewModel_SaveSetting_Es_ist_ein_Fehler_beim_Speichern_der_Einstellungen_aufgetreten,
                        LocalizedStrings
                            .ErrorTitle, MessageBoxButton.OK,
                        MessageBoxImage.Error);

                    DocuBoardLogging.DocuBoardUiLogger.Error(result.Message, result.Exception);
                    return;
                }

                // Disables the save command from now on, unless a later Initialize reloads a false
                // flag from the server.
                _hasDecided = true;
            }
        }
    }
}
