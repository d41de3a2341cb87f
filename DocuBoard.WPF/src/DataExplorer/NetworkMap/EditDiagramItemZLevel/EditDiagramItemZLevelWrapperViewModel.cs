/*
 * Wraps a diagram item z-level editor in a Caliburn.Micro screen with a localized title. The inner
 * view model's RequestClose event is forwarded to TryCloseAsync, and its bool argument becomes the
 * dialog result.
 */
using Caliburn.Micro;
using Bradefen.Controls.NetworkMap.View.Diagram.ZLevel;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditDiagramItemZLevel
{
	public class EditDiagramItemZLevelWrapperViewModel : Screen
	{
		private EditDiagramItemZLevelViewModel _viewModel;

		public EditDiagramItemZLevelViewModel ViewModel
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

		public EditDiagramItemZLevelWrapperViewModel(EditDiagramItemZLevelViewModel viewModel)
		{
			ViewModel = viewModel;
			DisplayName = LocalizedStrings.EditDiagramItemZLevelWrapperViewModel_EditLayers;
			// The subscription is what lets the inner editor close this wrapper's window.
			ViewModel.RequestClose += ViewModelOnRequestClose;
		}

		/// <summary>
		/// e is passed through unchanged, e.g. true closes with dialog result true.
		/// </summary>
		private void ViewModelOnRequestClose(object sender, bool e)
		{
			TryCloseAsync(e);
		}
	}
}
