using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using Caliburn.Micro;
using DocuBoard.WPF.Styles;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using Zenvirix.MVVM.Util.Interfaces;
using IReportManagementConnector = Bradefen.Controls.Reports.ReportManagement.Interfaces.IReportManagementConnector;

namespace DocuBoard.WPF.Implementations.ReportEngine
{
    /// <summary>
    /// The report engine's dialogs in this program: message boxes through the message manager,
    /// waiting notices and progress through the window's loading state, PDFs through the program
    /// the system opens PDFs with.
    /// </summary>
    public class ReportManagementConnectorDialogs : IReportManagementConnectorDialogs
    {
        private readonly IMessageManager _messageManager;
        private readonly Screen _owner;

        /// <summary>
        /// The owner (the report screen) shows the loading state; without one the main window does.
        /// </summary>
        public ReportManagementConnectorDialogs(IWindowManager windowManager, IMessageManager messageManager, Screen owner = null)
        {
            _messageManager = messageManager;
            _owner = owner;
        }

        /// <summary>
        /// The index of the button chosen, counted from the first button the choice offers
        /// (OK or Yes is 0).
        /// </summary>
        public int ShowMessageBox(string title, string message, MessageBoxButton buttons)
        {
            var result = _messageManager.Show(message, title, buttons);
            var offered = buttons switch
            {
                MessageBoxButton.OKCancel => new[] { MessageBoxResult.OK, MessageBoxResult.Cancel },
                MessageBoxButton.YesNo => new[] { MessageBoxResult.Yes, MessageBoxResult.No },
                MessageBoxButton.YesNoCancel => new[] { MessageBoxResult.Yes, MessageBoxResult.No, MessageBoxResult.Cancel },
                _ => new[] { MessageBoxResult.OK }
            };
            // Closing the box without a button counts as the last button (No or Cancel).
            var index = Array.IndexOf(offered, result);
            return index >= 0 ? index : offered.Length - 1;
        }

        /// <summary>
        /// The named buttons are offered as the standard buttons of the same count: one as OK,
        /// two as Yes and No, three as Yes, No and Cancel.
        /// </summary>
        public int ShowMessageBox(string title, string message, params string[] buttons)
        {
            var choice = buttons.Length switch
            {
                0 or 1 => MessageBoxButton.OK,
                2 => MessageBoxButton.YesNo,
                _ => MessageBoxButton.YesNoCancel
            };
            var text = buttons.Length > 1 ? message + Environment.NewLine + Environment.NewLine + string.Join(" / ", buttons) : message;
            return ShowMessageBox(title, text, choice);
        }

        public IDisposable PushMessage(string message)
        {
            return new LoadingScope(_owner as ReportEngineContainerViewModel);
        }

        public IDisposable ShowProgressBar()
        {
            return new LoadingScope(_owner as ReportEngineContainerViewModel);
        }

        public void OpenPdfModule(string name, byte[] pdf)
        {
            var fileName = string.Concat((name ?? "Report").Split(Path.GetInvalidFileNameChars())) + ".pdf";
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, pdf);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        /// <summary>
        /// Builds the report's PDF on the server and hands it to the system's print command for
        /// PDFs.
        /// </summary>
        public async Task<Result> PrepareReportToPrint(int reportDataI3D, string groupGuid, List<ReportGroupParameterDTO> parameters, ReportDataSettingsDTO settings)
        {
            if (!Guid.TryParse(groupGuid, out var group))
            {
                return Result.AsError(nameof(groupGuid));
            }

            var pdf = await IoC.Get<IReportManagementConnector>().GetReportPdfStream(reportDataI3D, group, parameters ?? new List<ReportGroupParameterDTO>());
            if (!pdf.IsSuccess || pdf.Data == null || !pdf.Data.Any())
            {
                return Result.AsError(pdf.Message);
            }

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(path, pdf.Data);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true, Verb = "print" });
            return Result.AsSuccess();
        }

        /// <summary>
        /// Marks the window as loading until disposed; nested scopes keep it loading until the
        /// last one ends.
        /// </summary>
        private sealed class LoadingScope : IDisposable
        {
            private static int _openScopes;
            private readonly ReportEngineContainerViewModel _container;
            private bool _disposed;

            public LoadingScope(ReportEngineContainerViewModel container)
            {
                _container = container;
                if (System.Threading.Interlocked.Increment(ref _openScopes) == 1)
                {
                    SetLoading(true);
                }
            }

            public void Dispose()
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                if (System.Threading.Interlocked.Decrement(ref _openScopes) == 0)
                {
                    SetLoading(false);
                }
            }

            private void SetLoading(bool isLoading)
            {
                if (_container != null)
                {
                    _container.IsLoading = isLoading;
                    return;
                }

                Application.Current?.Dispatcher.Invoke(() => StandardWindowEventHandler.IsLoading = isLoading);
            }
        }
    }
}
