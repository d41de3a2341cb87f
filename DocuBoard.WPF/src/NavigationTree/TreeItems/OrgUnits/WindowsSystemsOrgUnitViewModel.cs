/*
 * Pairs one asset-management device with a checked flag. Both properties are assigned through Set
 * so that bindings are notified of their changes.
 */
using System.Security.Policy;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Helpers;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits
{
	public class WindowsSystemsOrgUnitViewModel : PropertyChangedBase
	{
		private AssetManagementDeviceDTO _device;

		private bool _isChecked;

		public bool IsChecked
		{
			get => this._isChecked;
			set => this.Set(ref this._isChecked, value, nameof(this.IsChecked));
		}

		public AssetManagementDeviceDTO Device
		{
			get => this._device;
			set => this.Set(ref this._device, value, nameof(this.Device));
		}
	}
}
