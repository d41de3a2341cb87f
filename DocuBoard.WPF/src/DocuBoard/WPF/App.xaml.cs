/*
 * Sets up log4net and sends exceptions that escape the UI dispatcher or unobserved tasks to shared
 * handlers. Both paths check the same way: a BradefenResponseException goes to its handler, an
 * AuthenticationHandlerException goes to its own, and anything else is logged as fatal.
 */
using DevExpress.Xpf.Core;
using log4net.Config;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DevExpress.Mvvm.Native;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.WPF.Common;
using DocuBoard.WPF.Exceptions;
using DocuBoard.WPF.Helpers.Exception;
using DocuBoard.WPF.Exceptions.Handlers;
using System.Threading.Tasks;
using DevExpress.Mvvm.UI;
using System;
using System.Windows.Threading;

namespace DocuBoard.WPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Logging is configured before the handlers are attached, so any exception they log has a
        /// working logger; the task subscription is static and covers the whole process.
        /// </summary>
        public App()
        {
            // Setup logging
            XmlConfigurator.Configure();

            // register handling unhandled UI exceptions
            this.DispatcherUnhandledException += App_OnDispatcherUnhandledException;

            // register handling of unhandled task exceptions
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
        }

        /// <summary>
        /// Event handler for handling unobserved task exceptions (https://docs.microsoft.com/en-us/dotnet/standard/parallel-programming/exception-handling))
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // check if it is a response exception
            if (e.Exception.GetException<BradefenResponseException>() != null)
                BradefenResponseExceptionHandler.Instance.Handle(e.Exception.GetException<BradefenResponseException>());
            else if (e.Exception.GetException<AuthenticationHandlerException>() != null)
                AuthenticationHandlerExceptionHandler.Instance.Handle(e.Exception.GetException<AuthenticationHandlerException>());
            else
                DocuBoardLogging.DocuBoardUiLogger.Fatal(LoggerClass.DocuBoardUiLoggerStackTrace(), e.Exception.Flatten());
        }

        /// <summary>
        /// Event handler for handling unhandled user interface exceptions (https://docs.microsoft.com/en-us/dotnet/standard/parallel-programming/exception-handling))
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application alive even when it is only
            // logged as fatal.
            e.Handled = true;

            // The 'as' cast matches only the top-level exception or a subclass of it. An exception
            // held as an inner exception is not seen here, unlike in the task handler, which uses
            // GetException on the aggregate.
            var viewModelException = e.Exception as BradefenResponseException;
            if (viewModelException != null)
            {
                BradefenResponseExceptionHandler.Instance.Handle(viewModelException);
            }
            else
            {
                // Reached only when the exception is not a response exception, so a response
                // exception always takes precedence.
                var authenticationHandlerException = e.Exception as AuthenticationHandlerException;
                if (authenticationHandlerException != null)
                    AuthenticationHandlerExceptionHandler.Instance.Handle(authenticationHandlerException);
                else
                    DocuBoardLogging.DocuBoardUiLogger.Fatal(LoggerClass.DocuBoardUiLoggerStackTrace(), e.Exception);
            }
        }
    }
}
