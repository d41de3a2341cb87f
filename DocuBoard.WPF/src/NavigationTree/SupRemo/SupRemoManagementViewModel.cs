/*
 * Lets the user set the remote password on one device's SupRemo record through a small dialog. The
 * dialog moves through a selection screen, a password screen and a result screen, and the three
 * Show* flags say which one is visible. Initialize must be called first: it stores the device and
 * customer ids, the existing record (or null) and a callback. Every button goes through
 * SelectionCommand with an integer step number. Step 4 saves the record through ISupRemoService,
 * and only when the save succeeds does Close clear the state, pass the saved record to the
 * callback and close the screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Interfaces.SupRemo;
using DevExpress.Mvvm;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.SupRemo
{
    /// <summary>
    /// Inherits Screen, so Set raises property-change notifications for the bound flags and
    /// TryCloseAsync closes the hosting view.
    /// </summary>
    public sealed class SupRemoManagementViewModel : Screen
    {
        #region Member

        private readonly IMessageManager _messageManager;
        private readonly ISupRemoService _supRemoService;
        /// <summary>
        /// The customer and device ids come from Initialize. They are only read when no record
        /// exists yet and a new one has to be built, and Close resets them to 0.
        /// </summary>
        private int _customerI3D;
        private string _customPassword;
        private int _deviceI3D;
        private bool _showPasswordScreen;
        private bool _showResultScreen;
        private bool _showSelectionScreen;
        private string _supRemoId;
        /// <summary>
        /// Holds the record being edited. Null means confirming will create a new record, and after
        /// each successful save it is replaced by the first entry the service returns.
        /// </summary>
        private SupRemoInformationDTO _supRemoInformation;
        /// <summary>
        /// The upper length bound of 30, used by both step 3 and step 4 and inserted into their
        /// error texts.
        /// </summary>
        private int _maxPasswordLenght;
        private bool _allowOwnPasswords;
        /// <summary>
        /// The callback from Initialize, invoked from Close with the saved record.
        /// </summary>
        private Action<SupRemoInformationDTO> _onClose;

        #endregion

        public SupRemoManagementViewModel(ISupRemoService supRemoService, IMessageManager messageManager)
        {
            _supRemoService = supRemoService;
            _messageManager = messageManager;

            // The dialog opens on the selection screen, and each step turns exactly one flag off
            // and another on, so only one screen is visible at a time.
            ShowSelectionScreen = true;
            ShowResultScreen = false;
            ShowPasswordScreen = false;
            _maxPasswordLenght = 30;

            // Each button passes its step number (1 to 4) as the command parameter, and every step
            // shares the same CanExecute check.
            SelectionCommand = new AsyncCommand<int>(Selection, CanExecuteMethod);
        }

        /// <summary>
        /// The argument is ignored, so all four steps are enabled or disabled together by the
        /// feature switch.
        /// </summary>
        private static bool CanExecuteMethod(int arg)
        {
            return Setup.Features.SupRemo;
        }

        public bool ShowSelectionScreen
        {
            get => _showSelectionScreen;
            set => Set(ref _showSelectionScreen, value);
        }

        public bool ShowPasswordScreen
        {
            get => _showPasswordScreen;
            set => Set(ref _showPasswordScreen, value);
        }

        public string SupRemoId
        {
            get => _supRemoId;
            set => Set(ref _supRemoId, value);
        }

        public bool ShowResultScreen
        {
            get => _showResultScreen;
            set => Set(ref _showResultScreen, value);
        }

        public System.Windows.Input.ICommand SelectionCommand { get; set; }

        public string CustomPassword
        {
            get => _customPassword;
            set => Set(ref _customPassword, value);
        }

        public bool AllowOwnPasswords
        {
            get => _allowOwnPasswords;
            set => Set(ref _allowOwnPasswords, value);
        }

        /// <summary>
        /// The callback is invoked before _supRemoInformation is cleared, so it receives the record
        /// returned by the last save.
        /// </summary>
        private void Close()
        {
            CustomPassword = string.Empty;
            SupRemoId = string.Empty;
            _deviceI3D = 0;
            _customerI3D = 0;

            _onClose?.Invoke(_supRemoInformation);
            _supRemoInformation = null;
            // TryCloseAsync is not awaited, so Close returns before the screen has finished
            // closing.
            TryCloseAsync();
        }

        /// <summary>
        /// Step 1 generates a password, step 2 opens the password screen, step 3 checks the typed
        /// password and step 4 saves. Any other value does nothing.
        /// </summary>
        private async Task Selection(int selection)
        {
            switch (selection)
            {
                //Auto
                case 1:
                    // A 24-character generated password always lies within the 8 to 30 range that
                    // step 4 checks when updating an existing record.
                    CustomPassword = PasswordHelper.CreateRandomPassword(24);
                    // With no record yet there is no remote ID, so a localized placeholder text is
                    // shown in its place.
                    SupRemoId = _supRemoInformation?.RemoteID ?? LocalizedStrings.SupRemoManagementViewModel_Selection_SupRemo_noch_nicht_installiert;
                    
                    ShowSelectionScreen = false;
                    ShowResultScreen = true;
                    break;
                //Own
                case 2:
                    ShowSelectionScreen = false;
                    ShowPasswordScreen = true;
                    break;
                // Confirm own password
                case 3:

                    // Rejects blank input and anything longer than 30 characters. For example, a
                    // 31-character password shows the error formatted with 30 and leaves the
                    // password screen open.
                    if (string.IsNullOrWhiteSpace(CustomPassword) || CustomPassword.Length > _maxPasswordLenght)
                    {
                        _messageManager.ShowError(string.Format(LocalizedStrings.SupRemoManagementViewModel_Selection_Passwort_darf_maximal__0__Zeichen_lang_sein, _maxPasswordLenght),
                            LocalizedStrings.SupRemove_Header,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Passwords shorter than 8 characters stop here, so only lengths 8 to 30 reach
                    // the result screen.
                    if (string.IsNullOrWhiteSpace(CustomPassword) || CustomPassword.Length < 8)
                    {
                        _messageManager.ShowError(LocalizedStrings.SupRemoManagementViewModel_Selection_Passwort_muss_mindestens_8_Zeichen_lang_sein_,
                            LocalizedStrings.SupRemove_Header,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    SupRemoId = _supRemoInformation?.RemoteID ?? LocalizedStrings.SupRemoManagementViewModel_Selection_SupRemo_noch_nicht_installiert;

                    ShowPasswordScreen = false;
                    ShowResultScreen = true;
                    break;

                //Confirm configuration
                case 4:
                    // On failure CreateOrUpdateSupRemoInformation has already shown an error, and
                    // the dialog stays open on the result screen so the user can confirm again.
                    var success = await CreateOrUpdateSupRemoInformation();

                    if (success) Close();
                    break;
            }
        }

        /// <summary>
        /// Creates a record when none was supplied and otherwise updates the existing one. It
        /// returns true only when the service reports no error.
        /// </summary>
        private async Task<bool> CreateOrUpdateSupRemoInformation()
        {
            if (_supRemoInformation == null)
            {
                // A new record is created as not installed, with the ids from Initialize and the
                // password set in step 1 or step 3.
                var newEntry = new SupRemoInformationDTO
                {
                    CustomerI3D = _customerI3D,
                    DeviceI3D = _deviceI3D,
                    Installed = false,
                    RemotePassword = CustomPassword
                };

                // The service takes a list, so the single DTO is wrapped. The first returned entry
                // becomes the local record, which is null if the returned list is empty.
                var saveResult = await _supRemoService.SaveOrUpdateSupRemoInformation(newEntry.ObjectToList());

                if (!saveResult.IsError)
                {
                    _supRemoInformation = saveResult.Data.FirstOrDefault();
                    return true;
                }

                _messageManager.ShowError(LocalizedStrings.SupRemoManagementViewModel_CreateOrUpdateSupRemoInformation_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan_,
                    LocalizedStrings.SupRemove_Header,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error occured while loading SupRemoDevice");

                return false;
            }


            // The update path checks the 8 to 30 range again before anything is sent.
            if (string.IsNullOrWhiteSpace(CustomPassword) || CustomPassword.Length < 8 || CustomPassword.Length > _maxPasswordLenght)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.SupRemoManagementViewModel_CreateOrUpdateSupRemoInformation_Passwort_muss_zwischen_8_und__0__Zeichen_haben_, _maxPasswordLenght),
                    LocalizedStrings.SupRemove_Header,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // This changes the same instance that was passed to Initialize, so the caller's object
            // holds the new password even if the save below fails.
            _supRemoInformation.RemotePassword = CustomPassword;

            var result = await _supRemoService.SaveOrUpdateSupRemoInformation(_supRemoInformation.ObjectToList());
            if (!result.IsError)
            {
                _supRemoInformation = result.Data.FirstOrDefault();
                return true;
            }

            _messageManager.ShowError(LocalizedStrings.SupRemoManagementViewModel_CreateOrUpdateSupRemoInformation_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan_,
                LocalizedStrings.SupRemove_Header,
                MessageBoxButton.OK, MessageBoxImage.Error);

            Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Error occured while loading SupRemoDevice");
            return false;
        }


        /// <summary>
        /// Must run before the dialog is used. The window title gets the edit suffix when a record
        /// is passed and the create suffix when it is null.
        /// </summary>
        public void Initialize(int deviceI3D, int customerI3D, bool allowSetOwnPassword, SupRemoInformationDTO supRemoInformation, Action<SupRemoInformationDTO> onClose)
        {
            this._deviceI3D = deviceI3D;
            this._customerI3D = customerI3D;
            this._onClose = onClose;
            // Exposed for the view to bind to; Selection itself does not read it.
            this.AllowOwnPasswords = allowSetOwnPassword;

            DisplayName = supRemoInformation != null
                ? LocalizedStrings.SupRemoManagementViewModel_Initialize_SupRemo_Konfiguration__ + LocalizedStrings.SupRemoManagementViewModel_Initialize_bearbeiten
                : LocalizedStrings.SupRemoManagementViewModel_Initialize_SupRemo_Konfiguration__ + LocalizedStrings.SupRemoManagementViewModel_Initialize_erstellen;
            this._supRemoInformation = supRemoInformation;
        }
    }
}
