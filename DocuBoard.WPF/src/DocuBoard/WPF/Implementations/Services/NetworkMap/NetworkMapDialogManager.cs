/*
 * Implements the network map's dialog and message-box callbacks on top of the application's
 * message manager and Caliburn window manager. Message-box answers are turned into zero-based
 * button indexes in the order the buttons appear. Each editor dialog wraps its view model in a
 * wrapper view model before showing it modally with fixed window settings.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Controls.NetworkMap.View.Diagram.Edit;
using Bradefen.Controls.NetworkMap.View.Diagram.EditDiagramItem;
using Bradefen.Controls.NetworkMap.View.Diagram.ZLevel;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditDiagramItemZLevel;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditNetworkMapView;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap.RichTextEdit;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using MessageBox = System.Windows.MessageBox;

namespace DocuBoard.WPF.Implementations.Services.NetworkMap
{
    public class NetworkMapDialogManager : INetworkMapDialogManager, IShowMessageBox
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;

        public NetworkMapDialogManager(IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
        }

        /// <summary>
        /// Maps the MessageBoxResult to a zero-based index: for YesNoCancel, Yes gives 0, No gives
        /// 1 and Cancel gives 2. Any result not offered by the chosen buttons throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int ShowMessageBox(string title, string message, MessageBoxButton buttons)
        {
            var dialogResult = _messageManager.Show(message, title, buttons, MessageBoxImage.None);
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    // With a single OK button the result is ignored, so closing the box also
                    // counts as 0.
                    return 0;
                case MessageBoxButton.OKCancel:
                    switch (dialogResult)
                    {
                        case MessageBoxResult.OK:
                            return 0;

                        case MessageBoxResult.Cancel:
                            return 1;

                        default:
                            // Results other than OK and Cancel, such as None, are rejected rather
                            // than mapped to an index.
                            throw new ArgumentOutOfRangeException();
                    }

                case MessageBoxButton.YesNoCancel:
                    switch (dialogResult)
                    {
                        case MessageBoxResult.Yes:
                            return 0;

                        case MessageBoxResult.No:
                            return 1;

                        case MessageBoxResult.Cancel:
                            return 2;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                case MessageBoxButton.YesNo:
                    switch (dialogResult)
                    {
                        case MessageBoxResult.Yes:
                            return 0;

                        case MessageBoxResult.No:
                            return 1;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(buttons), buttons, null);
            }
        }

        /// <summary>
        /// Only the MessageBoxButton overload is usable, and calling this one with custom labels
        /// always throws.
        /// </summary>
        public int ShowMessageBox(string title, string message, params string[] buttons)
        {
            throw new NotSupportedException();
        }

        public void ShowErrorMessageBox(string message, string caption)
        {
            // Errors always show a single OK button with the error icon, and the result is
            // discarded.
            _messageManager.ShowError(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public async Task<bool?> ShowEditView(EditNetworkMapViewViewModel viewModel)
        {
            // The map properties editor is the only dialog here that is made non-resizable.
            var size = WindowSettings.WithSize(400, 300, 100, 200)
                .NoResize();
            // The wrapper, not the given view model, is the window's root, so the caller's view
            // model is shown inside it.
            return await _windowManager.ShowDialogAsync(new EditNetworkMapViewWrapperViewModel(viewModel), null, size);
        }

        public async Task<bool?> ShowRichTextEditView(EditDiagramItemRichTextViewModel viewModel)
        {
            var size = WindowSettings.WithSize(950, 700, 100, 200);
            // Same pattern as the edit view, but with a larger, resizable window for rich text
            // editing.
            return await _windowManager.ShowDialogAsync(new EditDiagramItemRichTextWrapperViewModel(viewModel), null, size);
        }

        public async Task<bool?> ShowZLevelEditorView(EditDiagramItemZLevelViewModel viewModel)
        {
            var size = WindowSettings.WithSize(600, 400, 100, 200);
            return await _windowManager.ShowDialogAsync(new EditDiagramItemZLevelWrapperViewModel(viewModel), null, size);
        }
    }
}
