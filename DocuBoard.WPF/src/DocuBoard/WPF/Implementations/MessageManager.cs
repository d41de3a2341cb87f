/*
 * Shows the application's dialogs and message boxes through DocuBoardWindowManager. The
 * documentation-page methods share one helper. It wraps the view model in a WrapperViewModel,
 * opens it as a fixed-size resizable dialog and closes it when the view model raises RequestClose.
 * Show sends text that MessageBoxViewModel reports as truncatable to the custom message box and
 * maps the pressed button index back to a MessageBoxResult. Other text goes to DXMessageBox, owned
 * by the most recently opened window the window manager still tracks. ShowError logs the message
 * before taking the Show path.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Controls.Documentation.Add;
using Bradefen.Controls.Documentation.AddCondition;
using Bradefen.Controls.Documentation.ColumnOrder;
using Bradefen.Controls.Documentation.CreateTemplate;
using Bradefen.Controls.Documentation.Export;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DocuBoard.DataObjects;
using DocuBoard.Logging;
using DocuBoard.WPF.Implementations.MessageBox;
using DocuBoard.WPF.Resources;
using Zenvirix.Controls;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Implementations
{
    public class MessageManager : IMessageManager, IDocumentationPageDialogManager, IShowMessageBox
    {
        /// <summary>
        /// Held as the concrete type because Show needs its _openDialogs list.
        /// </summary>
        private readonly DocuBoardWindowManager _windowManager;

        /// <summary>
        /// The injected manager must be a DocuBoardWindowManager; any other type leaves the field
        /// null.
        /// </summary>
        public MessageManager(IWindowManager windowManager)
        {
            _windowManager = windowManager as DocuBoardWindowManager;
        }

        /// <summary>
        /// Each documentation-page dialog opens at 500 by 309 with its own localized title.
        /// </summary>
        public Task<bool?> ShowCreateTemplateView(CreateTemplateViewModel viewModel)
            => ShowDocumentationPageDialog(viewModel, 500, 309, LocalizedStrings.MessageManager_ShowCreateTemplateView_InVorlagenpoolAufnehmen);

        public Task<bool?> ShowExportView(ExportDocumentationPageViewModel viewModel)
            => ShowDocumentationPageDialog(viewModel, 500, 309, LocalizedStrings.Exportieren);

        public Task<bool?> ShowAddView(AddDocumentationPageViewModel viewModel)
            => ShowDocumentationPageDialog(viewModel, 500, 309, LocalizedStrings.MessageManager_ShowAddView_NeueDokumentationsseiteAnlegen);

        public Task<bool?> ShowColumnOrderView(DocumentationPageVariableColumnOrderViewModel viewModel)
            => ShowDocumentationPageDialog(viewModel, 500, 309, LocalizedStrings.MessageManager_ShowColumnOrderView_ReihenfolgeDerSpalten);

        public Task<bool?> ShowAddConditionView(AddDocumentationPageVariableConditionViewModel viewModel)
            => ShowDocumentationPageDialog(viewModel, 500, 309, LocalizedStrings.MessageManager_ShowAddConditionView_NeueBedingungHinzufügen);

		/// <summary>
		/// ToArray enumerates the button texts at once, so an unsupported MessageBoxButton value
		/// throws here before the dialog is requested.
		/// </summary>
		public int ShowMessageBox(string title, string message, MessageBoxButton buttons)
		{
			MessageBoxViewModel vm = IoC.Get<MessageBoxViewModel>();
			vm.Initialize(title, message, MessageBoxButtonToText(buttons).ToArray());
			_windowManager.ShowDialogAsync(vm);
			// MapButtonIndexToResult reads this index as a position in the order produced by
			// MessageBoxButtonToText.
			return vm.PressedButtonIndex;
		}

        /// <summary>
        /// Caller-supplied captions are passed through unchanged, so the returned index refers to
        /// their order.
        /// </summary>
        public int ShowMessageBox(string title, string message, params string[] buttons)
        {
            MessageBoxViewModel vm = IoC.Get<MessageBoxViewModel>();
            vm.Initialize(title, message, buttons);
            _windowManager.ShowDialogAsync(vm);
            return vm.PressedButtonIndex;
        }

        public Task<bool?> ShowDocumentationPageDialog(ViewModelBase viewModel, int width, int height, string title)
        {
            // An ExpandoObject serves as the settings dictionary; each key names a window property
            // for Caliburn.Micro to set.
            IDictionary<string, object> settings = new ExpandoObject();
            settings["Width"] = width;
            settings["Height"] = height;
            settings["ResizeMode"] = ResizeMode.CanResizeWithGrip;
            // Manual sizing keeps the given Width and Height instead of letting the window size
            // itself to its content.
            settings["SizeToContent"] = SizeToContent.Manual;
            settings["Title"] = title;

            // The wrapper, not the passed view model, is what the window manager shows, so closing
            // must go through the wrapper.
            var wrapperViewModel = IoC.Get<Implementations.Wrapper.WrapperViewModel>().Initialize(viewModel);
            // View models that can ask to close get a handler that forwards their boolean result
            // to the wrapper as the dialog result.
            if (viewModel is IRequestCloseDialog requestCloseDialog)
            {
                requestCloseDialog.RequestClose += (sender, e) => CloseDialogOnRequestClose(sender, e, wrapperViewModel);
            }
            
            return _windowManager.ShowDialogAsync(wrapperViewModel, settings: settings);
        }

        private void CloseDialogOnRequestClose(object sender, bool e, Screen wrapperViewModel)
        {
            wrapperViewModel.TryCloseAsync(e);
        }

        /// <summary>
        /// The image argument is used only on the DXMessageBox path; truncatable text goes to the
        /// custom box, which shows no image.
        /// </summary>
        public MessageBoxResult Show(string message, string title, MessageBoxButton buttons, MessageBoxImage image)
        {
            if (MessageBoxViewModel.IsTextTruncatable(message))
            {
                return ShowLongMessage(title, message, buttons);
            }
            // The owner is the last window still listed in _openDialogs, or null when none is
            // open.
            return DXMessageBox.Show(_windowManager._openDialogs.LastOrDefault(), message, title, buttons, image);
        }

        /// <summary>
        /// A null or blank title becomes the localized error title, and the message is logged as an
        /// error before it is shown.
        /// </summary>
        public MessageBoxResult ShowError(string message, string title = null, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.Error)
        {
            if (string.IsNullOrWhiteSpace(title))
                title = LocalizedStrings.MonApplicationCheckEditView_Fehler;

            DocuBoardLogging.DocuBoardUiLogger.Error(message);
            return Show(message, title, buttons, image);
        }

        private MessageBoxResult ShowLongMessage(string title, string message, MessageBoxButton buttons)
        {
            int buttonIndex = ShowMessageBox(title, message, buttons);
            return MapButtonIndexToResult(buttonIndex, buttons);
        }

        /// <summary>
        /// Example: YesNoCancel with index 1 gives No, and any index other than 0 or 1 gives
        /// Cancel; OK gives OK whatever the index; an unknown button set gives None.
        /// </summary>
        private static MessageBoxResult MapButtonIndexToResult(int index, MessageBoxButton buttons)
        {
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;

                case MessageBoxButton.OKCancel:
                    return index == 0 ? MessageBoxResult.OK : MessageBoxResult.Cancel;

                case MessageBoxButton.YesNoCancel:
                    if (index == 0) return MessageBoxResult.Yes;
                    if (index == 1) return MessageBoxResult.No;
                    return MessageBoxResult.Cancel;

                case MessageBoxButton.YesNo:
                    return index == 0 ? MessageBoxResult.Yes : MessageBoxResult.No;

                default:
                    return MessageBoxResult.None;
            }
        }

		/// <summary>
		/// Lazy iterator: the exception for an unsupported value surfaces only when the sequence is
		/// enumerated, and the yield order defines the indices that MapButtonIndexToResult expects.
		/// </summary>
		private static IEnumerable<string> MessageBoxButtonToText(MessageBoxButton buttons)
		{
			switch (buttons)
			{
				case MessageBoxButton.OK:
					yield return LocalizedStrings.OK;
					break;

				case MessageBoxButton.OKCancel:
					yield return LocalizedStrings.OK;
					yield return LocalizedStrings.Abbrechen;
					break;

				case MessageBoxButton.YesNoCancel:
					yield return LocalizedStrings.Ja;
					yield return LocalizedStrings.Nein;
					yield return LocalizedStrings.Abbrechen;
					break;

				case MessageBoxButton.YesNo:
					yield return LocalizedStrings.Ja;
					yield return LocalizedStrings.Nein;
					break;

				default:
					throw new Exception("Invalid MessageBoxButton.");
			}
		}
    }
}
