/*
 * Wraps one asset-management service DTO with a selectable flag, so a list can show a checkbox per
 * service. IsSelected raises change notification through Caliburn.Micro's Set, letting bound views
 * and selection queries see each toggle.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public class AssetManagementServiceSelectionContainer : PropertyChangedBase
	{
		private bool _isSelected;

		public AssetManagementServiceSelectionContainer(AssetManagementServiceDTO service)
		{
			Service = service;
		}

		/// <summary>
		/// Fixed at construction; only the selection flag changes afterwards.
		/// </summary>
		public AssetManagementServiceDTO Service { get; }

		public bool IsSelected
		{
			get { return _isSelected; }
			set { Set(ref _isSelected, value); }
		}
	}
}
