/*
 * Supplies the network scan node of the navigation tree, with a fixed localized label and network
 * icon; its content is a NetworkScanViewModel created on first read of ContentViewModel and loaded
 * for the nearest customer ancestor.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NetworkScan;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkScan
{
	public class NetworkScanTreeItemViewModel : TreeItemViewModel
	{
		/// <summary>
		/// Stays null until ContentViewModel is first read; after that it holds the one cached
		/// instance.
		/// </summary>
		private NetworkScanViewModel _contentViewModel;

		public NetworkScanTreeItemViewModel(IEventAggregator eventAggregator)
			: base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Netzwerk_Gesamt);
		}

		public override string DisplayText => LocalizedStrings.NetworkScanTreeItemViewModel_NetzwerkScan;

		public override object ContentViewModel
		{
			get
			{
				// Built lazily on first read and reused afterwards.
				if (this._contentViewModel == null)
				{
					// Initialize is started right after resolving, so the first read returns
					// before the scan data has arrived.
					this._contentViewModel = IoC.Get<NetworkScanViewModel>();
					// Needs a customer ancestor; the scan loads in the background and is not
					// awaited.
					this._contentViewModel.Initialize(this.GetParent<CustomerTreeItemViewModel>().Customer.I3D).Forget();
				}
				return _contentViewModel;
			}
		}
	}
}
