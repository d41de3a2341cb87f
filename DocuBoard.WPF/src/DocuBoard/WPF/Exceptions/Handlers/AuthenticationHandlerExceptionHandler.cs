/*
 * Turns an AuthenticationHandlerException into a warning dialog for the user. Build creates the
 * single shared instance, and Instance reads it; Instance stays null until Build runs. Handle
 * builds either a message naming the missing right or a list of missing license names. It then
 * shows that message through the IMessageManager resolved from Caliburn.Micro's IoC, on the UI
 * thread.
 */
using System;
using System.Linq;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Exceptions.Handlers
{
    /// <summary>
    ///     AuthenticationHandlerExceptionHandler for mso
    /// </summary>
    public class AuthenticationHandlerExceptionHandler
    {
        private static AuthenticationHandlerExceptionHandler _instance;
        public static AuthenticationHandlerExceptionHandler Instance => _instance;

        public void Handle(AuthenticationHandlerException exception)
        {
            // The missing-right case takes priority and every other case is treated as missing
            // licenses, so MissingLicenses must be non-null there.
            if (exception.AuthenticationHandler.IsMissingRightException)
            {
                var missingRightMessage = string.Format(
                    LocalizedStrings
                        .AuthenticationHandlerExceptionHandler_Handle_Sie_haben_nicht_das_Recht__um_die_gewünschte_Aktion_auszuführen__0_Bitte_wenden_Sie_sich_an_Ihren_Administrator_,
                    Environment.NewLine) + Environment.NewLine +
                                          string.Format(
                                              LocalizedStrings
                                                  .AuthenticationHandlerExceptionHandler_Handle_Fehlendes_Recht___0_,
                                              exception.AuthenticationHandler.MissingRightName);

                // Dispatcher.Invoke runs the dialog call on the UI thread and waits for it, so
                // Handle may be called from a worker thread.
                Application.Current.Dispatcher.Invoke(() => { IoC.Get<IMessageManager>().Show(missingRightMessage, LocalizedStrings.Lizenzen, MessageBoxButton.OK, MessageBoxImage.Warning); });
            }

            else
            {
                // For example, licenses A and B give the intro text, then A and B on separate
                // lines, a blank line, then the closing text.
                var missingLicensesMessage =
                    LocalizedStrings
                        .AuthenticationHandlerExceptionHandler_Handle_Für_das_Modul_benötigen_Sie_folgende_Lizenzen_ +
                    Environment.NewLine +
                    string.Join(Environment.NewLine,
                        exception.AuthenticationHandler.MissingLicenses.Select(x => x.Name)) +
                    Environment.NewLine
                    + Environment.NewLine +
                    LocalizedStrings
                        .AuthenticationHandlerExceptionHandler_vertrieb_Wenden_Sie_sich_hierfür_gerne_an_unseren_Vertrieb_;
                // Only the license branch writes a log entry, with the exception attached.
                DocuBoardLogging.DocuBoardDalLogger.Error(
                    LocalizedStrings.BradefenResponseExceptionHandler_Handle_Fehler_beim_WebService_Aufruf_, exception);
                Application.Current.Dispatcher.Invoke(() => { IoC.Get<IMessageManager>().Show(missingLicensesMessage, LocalizedStrings.Lizenzen, MessageBoxButton.OK, MessageBoxImage.Warning); });
            }
        }

        public static void Build() { _instance = new AuthenticationHandlerExceptionHandler(); }
    }
}
