/*
 * Tree leaf that opens the settings of one scanned device. Its content view model is created on
 * the first read, and its asynchronous initialization is started from the current DeviceId,
 * DeviceType and DeviceGuid. Because of this, Initialize has to run before the content is first
 * read. Changes made after that point do not reach the view model that was already created.
 */
using System;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NetworkScan.DeviceTreeItem;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkScan
{
	public class NetworkScanDeviceTreeItemViewModel : TreeItemViewModel
	{
		private object _contentViewModel;

		public NetworkScanDeviceTreeItemViewModel(IEventAggregator eventAggregator)
			: base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.WebserviceSettings);
		}

		public int DeviceId { get; set; }

		public Guid? DeviceGuid { get; set; }

		public BradefenObjectKindNumeric DeviceType { get; set; }

		public override string DisplayText => LocalizedStrings.NetworkScanDeviceTreeItemViewModel_Einstellungen_Bearbeiten;

		public override object ContentViewModel
		{
			get
			{
				if (_contentViewModel != null) return _contentViewModel;
				// Forget starts Initialize without awaiting it, so the getter returns a view model
				// that may still be loading.
				_contentViewModel = IoC.Get<NetworkScanDeviceViewModel>();
				((NetworkScanDeviceViewModel)_contentViewModel).Initialize(this.DeviceId, this.DeviceType, this.DeviceGuid).Forget();
				return _contentViewModel;
			}
			protected set
			{
				// Assigning an equal value leaves the field unchanged and raises no change
				// notification.
				if (Equals(value, _contentViewModel)) return;
				_contentViewModel = value;
				this.NotifyOfPropertyChange();
			}
		}

		public void Initialize(int deviceId, BradefenObjectKindNumeric deviceType, Guid? deviceGuid = null)
		{
			this.DeviceId = deviceId;
			this.DeviceGuid = deviceGuid;
			this.DeviceType = deviceType;
		}
	}
}
