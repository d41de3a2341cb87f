/*
 * One log line with a timestamp read once from the local clock at construction. The message and
 * error flag are bindable, and IsErrorMessage starts false, so error lines must set it after
 * construction.
 */
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class ExportAccessDataLogMessage : BindableBase
    {
        string _logMessage;
        bool _isErrorMessage;

        public DateTime LogTime { get; }
        
        public ExportAccessDataLogMessage(string message)
        {
            LogTime = DateTime.Now;
            LogMessage = message;
            IsErrorMessage = false;
        }

        public string LogMessage
        {
            get => _logMessage;
            set => SetProperty(ref _logMessage, value, nameof(LogMessage));
        }

        public bool IsErrorMessage
        {
            get => _isErrorMessage;
            set => SetProperty(ref _isErrorMessage, value, nameof(IsErrorMessage));
        }
    }
}
