/*
 * Wraps the rich-text editor for a diagram item in a Caliburn.Micro screen with a localized title.
 * The editor's RequestClose event closes the wrapper, passing its bool through as the dialog
 * result.
 */
using Caliburn.Micro;
using Bradefen.Controls.NetworkMap.View.Diagram.EditDiagramItem;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.RichTextEdit
{
	public class EditDiagramItemRichTextWrapperViewModel : Screen
	{
		private EditDiagramItemRichTextViewModel _viewModel;

		public EditDiagramItemRichTextViewModel ViewModel
		{
			get
			{
				return _viewModel;
			}
			set
			{
				Set(ref _viewModel, value, "ViewModel");
			}
		}

		public EditDiagramItemRichTextWrapperViewModel(EditDiagramItemRichTextViewModel viewModel)
		{
			ViewModel = viewModel;
			DisplayName = LocalizedStrings.EditDiagramItemRichTextWrapperViewModel_EditText;
			// Without this subscription the editor could not close the window that hosts it.
			ViewModel.RequestClose += ViewModelOnRequestClose;
		}

		/// <summary>
		/// Passes e straight on, so true closes with dialog result true.
		/// </summary>
		private void ViewModelOnRequestClose(object sender, bool e)
		{
			TryCloseAsync(e);
		}
	}
}
