/*
 * Leaf node for one device. Initialize stores the DTO, and DisplayText is its ShortName, so Device
 * must be set before the text is read. The site node sorts siblings by that text right after
 * calling Initialize.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree
{
	public class WinUpdateDeviceTreeItemModel : TreeItemViewModel
	{
		private AssetManagementDeviceDTO _device;

		public WinUpdateDeviceTreeItemModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Windows);
		}
		
		public AssetManagementDeviceDTO Device
		{
			get => _device;
			set => Set(ref _device, value);
		}

		public override string DisplayText => Device.ShortName;

		public WinUpdateDeviceTreeItemModel Initialize(AssetManagementDeviceDTO device)
		{
			Device = device;
			return this;
		}
	}
}
