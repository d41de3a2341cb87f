using System.Windows;
using Caliburn.Micro;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Exceptions.Handlers
{
    /// <summary>
    ///     Shows and logs a failed web-service call that reached the UI unhandled.
    /// </summary>
    public class BradefenResponseExceptionHandler
    {
        private static BradefenResponseExceptionHandler _instance;
        public static BradefenResponseExceptionHandler Instance => _instance;

        public void Handle(BradefenResponseException exception)
        {
            DocuBoardLogging.DocuBoardDalLogger.Error(
                LocalizedStrings.BradefenResponseExceptionHandler_Handle_Fehler_beim_WebService_Aufruf_, exception);
            // Invoke marshals to the UI thread, so this may be called from worker threads.
            Application.Current.Dispatcher.Invoke(() => { IoC.Get<IMessageManager>().ShowError(exception.Message, LocalizedStrings.BradefenResponseExceptionHandler_Handle_Fehler_beim_WebService_Aufruf_); });
        }

        /// <summary>
        /// Instance stays null until Build has run, so callers must build first.
        /// </summary>
        public static void Build() { _instance = new BradefenResponseExceptionHandler(); }
    }
}
