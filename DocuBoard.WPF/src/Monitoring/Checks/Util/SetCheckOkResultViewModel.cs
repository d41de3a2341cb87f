/*
 * Dialog that records a set of device checks as successful, each result carrying SetUntil as its
 * execution time, the logged-in user name and an optional message. Initialize must be given the
 * check, device and bundle triples before Accept, because Save builds one result per triple. Save
 * reads the stored login, escapes JSON-significant characters in the message and sends all results
 * in a single service call. It then shows any error and closes the dialog in either case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.WPF.Resources;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Util
{
    public class SetCheckOkResultViewModel : Screen
    {
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IMessageManager _messageManager;

        private string _message;
        private DateTime _setUntil;

        /// <summary>
        /// One entry per check to mark, each with its device and an optional bundle; set only by
        /// Initialize.
        /// </summary>
        private List<(int CheckI3D, int DeviceI3D, int? bundleI3D)> _deviceChecks;

        public SetCheckOkResultViewModel(IMonitoringCheckService monitoringCheckService, ILocalInformationStorageService localInformationStorageService, IMessageManager messageManager)
        {
            _monitoringCheckService = monitoringCheckService;
            _localInformationStorageService = localInformationStorageService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.SetCheckOkResultViewModel_SetCheckOkResultViewModel_Check_Ergebnis;
            AcceptCommand = new AsyncCommand(Save);
            CancelCommand = new AsyncCommand(async () => await TryCloseAsync(false));
            // Default of thirty minutes after the dialog is built; e.g. built at 10:00, it
            // proposes 10:30.
            SetUntil = DateTime.Now.AddMinutes(30);
        }

        public void Initialize(List<(int CheckI3D, int DeviceI3D, int? bundleI3D)> deviceChecks)
        {
            _deviceChecks = deviceChecks;
        }

        private async Task Save()
        {
            // The stored login supplies the user name written into every result's output.
            BradefenAuthenticationDTO user = _localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();
            if(!string.IsNullOrWhiteSpace(Message))
            {
                // The message goes into a hand-built JSON string, so backslash, double quote and
                // the listed control characters are escaped first; the escaped text replaces
                // Message itself, and a message without these characters is kept as it is.
                Message = Regex.IsMatch(Message, @"[\\\""\n\r\t\b\f]") ? EscapeSpecialCharacters(Message) : Message;
            }
            // Each triple becomes a Success result; e.g. Username admin and Message ok give the
            // output { "UserName" : "admin", "Message" : "ok" }, and a null Message concatenates
            // as an empty value.
            Result<List<MonCheckDeviceResultDTO>> result = await _monitoringCheckService.SetCheckResultToSuccess(
                _deviceChecks.Select(x => new MonCheckDeviceResultDTO
                                          {
                                              CheckResult = MonCheckResult.Success,
                                              ExecutedAt = SetUntil,                              
                                              BundleI3D = x.bundleI3D,
                                              CheckI3D = x.CheckI3D,
                                              CheckOutput = "{ \"UserName\" : \"" + user.Username + "\", \"Message\" : \"" + Message + "\" }",
                                              DeviceI3D = x.DeviceI3D
                                          }).ToList());
            // An error is only reported; the dialog closes afterwards either way, so the user
            // cannot retry from it.
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerResultsOverviewViewModel_SaveOkResult_Beim_Hinzufügen_eines_Ergebnisses + Environment.NewLine + result.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            await TryCloseAsync(true);
        }

        /// <summary>
        /// Uses the same character class as Save and maps each match to its JSON escape; e.g. a
        /// line break becomes backslash-n and a quote becomes backslash-quote, and all other
        /// characters pass through unchanged.
        /// </summary>
        private string EscapeSpecialCharacters(string message)
        {
            // Replace each instance of a special character with its escaped version
            string escapedString = Regex.Replace(message, @"[\\\""\n\r\t\b\f]", m =>
            {
                char c = m.Value[0];
                switch (c)
                {
                    case '\"':
                        return "\\\""; // Escape double quotes
                    case '\\':
                        return "\\\\"; // Escape backslashes
                    case '\b':
                        return "\\b"; // Escape backspace
                    case '\f':
                        return "\\f"; // Escape form feed
                    case '\n':
                        return "\\n"; // Escape newline
                    case '\r':
                        return "\\r"; // Escape carriage return
                    case '\t':
                        return "\\t"; // Escape tab
                    default:
                        return string.Format("\\u{0:X4}", (int)c); // Escape other control characters
                }
            });
            return escapedString;
        }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        /// <summary>
        /// Written as ExecutedAt of every result that Save sends.
        /// </summary>
        public DateTime SetUntil { get => _setUntil; set => Set(ref _setUntil, value); }
        public string Message { get => _message; set => Set(ref _message, value); }
    }
}
