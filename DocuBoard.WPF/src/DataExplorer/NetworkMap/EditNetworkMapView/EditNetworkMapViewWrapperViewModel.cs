/*
 * Wraps the network-map view editor in a Caliburn.Micro screen titled for a new diagram. The
 * wrapper closes when the inner view model raises RequestClose, and the event's bool argument
 * becomes the dialog result.
 */
using Caliburn.Micro;
using Bradefen.Controls.NetworkMap.View.Diagram.Edit;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap.EditNetworkMapView
{
	public class EditNetworkMapViewWrapperViewModel : Screen
	{
		private EditNetworkMapViewViewModel _viewModel;

		public EditNetworkMapViewViewModel ViewModel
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

		public EditNetworkMapViewWrapperViewModel(EditNetworkMapViewViewModel viewModel)
		{
			ViewModel = viewModel;
			DisplayName = LocalizedStrings.EditNetworkMapViewWrapperViewModel_NewDiagram;
			// Subscribes through the parameter, which is the same instance just assigned to
			// ViewModel.
			viewModel.RequestClose += ViewModelOnRequestClose;
		}

		/// <summary>
		/// Forwards the inner editor's close request, e.g. false closes with dialog result false.
		/// </summary>
		private void ViewModelOnRequestClose(object sender, bool e)
		{
			TryCloseAsync(e);
		}
	}
}
