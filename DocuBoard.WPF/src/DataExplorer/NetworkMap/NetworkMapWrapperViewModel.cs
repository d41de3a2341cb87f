/*
 * Screen that builds and exposes a NetworkMapViewModel for one customer. It sets no display name
 * and does not listen for close requests.
 */
using Caliburn.Micro;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Controls.NetworkMap.View;

namespace DocuBoard.WPF.Views.DataExplorer.NetworkMap
{
	public class NetworkMapWrapperViewModel : Screen
	{
		private NetworkMapViewModel _viewModel;

		public NetworkMapViewModel ViewModel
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

		public NetworkMapWrapperViewModel(INetworkMapConnector connector, INetworkMapDialogManager messageManager, int customerI3D)
		{
			// The map view model is created here from the given connector, dialog manager and
			// customer number rather than injected.
			ViewModel = new NetworkMapViewModel(connector, messageManager, customerI3D);
		}
	}
}
