/*
 * Network node for a customer, with an optional site, that passes its loading on to a network
 * overview node. Initialize stores the two ids and must run before LoadData. LoadData creates the
 * overview node from the container, initializes and loads it, and then takes over its content view
 * model and its children.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement
{
	public class NetworkManagementRootTreeItemViewModel : TreeItemViewModel
	{
		private int _customerI3D;
		/// <summary>
		/// May be null. It is passed to the overview node unchanged.
		/// </summary>
		private int? _customerSiteI3D;

		public NetworkManagementRootTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
			Image = new BitmapImage(ResourceLinks.VLan);
		}

		public override object ContentViewModel { get; protected set; }

		public override string DisplayText => LocalizedStrings.NetworkManagementRootTreeItemViewModel_DisplayText_Netzwerk;

		public NetworkManagementRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
		{
			this._customerI3D = customerI3D;
			this._customerSiteI3D = customerSiteI3D;
			
			return this;
		}

		public override async Task LoadData()
		{
			var overviewVm = IoC.Get<NetworkOverviewRootTreeItemViewModel>().Initialize(this._customerI3D, this._customerSiteI3D);
			await overviewVm.LoadData();
			this.ContentViewModel = overviewVm.ContentViewModel;
			// Children are appended to any existing ones and nothing is cleared first, so each
			// call to LoadData adds the overview's children again.
			foreach (var child in overviewVm.Children)
			{
				this.Children.Add(child);
			}
		}
	}
}
