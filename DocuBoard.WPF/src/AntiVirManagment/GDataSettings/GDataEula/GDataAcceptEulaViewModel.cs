/*
 * View model for the G DATA license dialog. Agree loads the locally stored login, rejects a
 * missing user or a customer login, and builds an acceptance record. It saves that record through
 * IGDataService and, only if the save succeeds, hands it to the callback passed to Initialize and
 * closes the dialog. Abort closes without saving, and OpenEula shows the license text outside the
 * application. Initialize has to be called before Agree can succeed, because the callback is
 * invoked without a null check.
 */
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings.GDataEula
{
    public class GDataAcceptEulaViewModel : BaseViewModel
    {
        private readonly IMessageManager _messageManager;
        private readonly IGDataService _gDataService;
        /// <summary>
        /// Set by Initialize; the settings screen passes a callback here that re-enables itself
        /// once acceptance is saved.
        /// </summary>
        private Action<GDataEulaAccepted> _onAcceptedAction;

        public GDataAcceptEulaViewModel(IMessageManager messageManager, IGDataService gDataService)
        {
            _messageManager = messageManager;
            _gDataService = gDataService;
            DisplayName = LocalizedStrings.GDataAcceptEulaViewModel_GDataAcceptEulaViewModel_G_DATA_Software_Lizenzvereinbarung;

            InitCommands();
        }

        /// <summary>
        /// Gets the AbortCommand
        /// </summary>
        public ICommand AbortCommand { get; private set; }

        /// <summary>
        /// Gets the OpenEulaCommand
        /// </summary>
        public ICommand OpenEulaCommand { get; private set; }

        /// <summary>
        /// Gets the AgreeCommand
        /// </summary>
        public ICommand AgreeCommand { get; private set; }

        public void Initialize(Action<GDataEulaAccepted> onAcceptedAction)
        {
            _onAcceptedAction = onAcceptedAction;
        }

        private void InitCommands()
        {
            OpenEulaCommand = new DelegateCommand(OpenEula);
            AbortCommand = new DelegateCommand(Abort);
            // Agree awaits the service call, so it gets an AsyncCommand; the other two commands
            // run synchronously.
            AgreeCommand = new AsyncCommand(Agree);
        }

        private void Abort()
        {
            TryCloseAsync();
        }

        private void OpenEula()
        {
            // The address comes from the localized resources, so each language can point to its
            // own license page.
            Process.Start(LocalizedStrings.GDataAcceptEulaViewModel_OpenEula_https___www_gdata_de_eula);
        }

        private async Task Agree()
        {
            // Loading returns a disposable scope; the using block ends it on every exit path,
            // including the three early returns below.
            using (Loading(beltetra.iid.ccS()))
            {
                var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();
                BradefenAuthenticationDTO localUser = localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();

                if (localUser == null)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__Der_Benutzer_konnte_nicht_geladen_werden_, beltetra.iid.Dw(), MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Only non-customer logins may accept the license; a customer login gets an error
                // and nothing is saved.
                if (localUser.IsCustomerLogin)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__unzureichende_Berechtigungen, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The version is fixed at 1 and Timestamp uses local time, not UTC.
                GDataEulaAccepted eulaAccepted = new GDataEulaAccepted
                {
                    EulaVersion = 1,
                    Username = localUser.Username,
                    WindowsAuthenification = localUser.WindowsAuthenification,
                    Accepted = true,
                    Timestamp = DateTime.Now
                };

                // UserId is filled only when Id parses as an int: "42" gives 42, while null or
                // "abc" leaves UserId at its default.
                if (int.TryParse(localUser.Id, out int userId))
                {
                    eulaAccepted.UserId = userId;
                }

                Result result = await _gDataService.SetGDataEulaAccepted(eulaAccepted);
                // On a failed save the dialog stays open, so the user can retry or abort.
                if (result.IsError)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.GDataAcceptEulaViewModel_Agree_Beim_Speichern_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + result.Message, beltetra.iid.Dw(), MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // The callback runs before the dialog closes, so the owner is already enabled when
                // the window disappears.
                _onAcceptedAction.Invoke(eulaAccepted);

                await TryCloseAsync();
            }
        }

    }
}
