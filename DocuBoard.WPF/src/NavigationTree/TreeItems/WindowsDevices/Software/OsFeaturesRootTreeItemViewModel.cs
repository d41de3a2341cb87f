/*
 * Fetches the OS features of the Windows device that owns this tree node and shows them as grid
 * rows with a single name column. LoadData finds the enclosing WindowsSystemTreeItemViewModel and
 * queries the features service by that device's I3D. It stores the result in OsFeatures, and Data
 * is rebuilt from that array on each read. No child tree items are created, so the list exists
 * only in OsFeatures.
 */
using TaldaLia.Bradefen.WebServices.Entities.Base;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
	public class OsFeaturesRootTreeItemViewModel : TreeItemViewModel
	{
		private readonly IAssetManagementOsFeaturesService _assetManagementOSFeaturesService;

		public OsFeaturesRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementOsFeaturesService assetManagementOsFeaturesService) : base(eventAggregator)
		{
			_assetManagementOSFeaturesService = assetManagementOsFeaturesService;
			Image = new BitmapImage(ResourceLinks.OsFeatures);
		}

		public override string DisplayText => LocalizedStrings.AgentDashboardView_Rollen;
		/// <summary>
		/// Each successful LoadData replaces the whole array; an error result leaves the previous
		/// array in place.
		/// </summary>
		public AssetManagementOSFeatureDTO[] OsFeatures { get; set; }

		/// <summary>
		/// Null until LoadData has stored a successful result, which the grid shows as no rows.
		/// </summary>
		public override IList<object> Data =>
			OsFeatures?.Cast<object>().ToList();

		public override DisplayColumn[] Columns =>
			new[]
			{

				new DisplayColumn("Name", nameof(AssetManagementOSFeatureDTO.Name)),

			};

		public override async Task LoadData()
		{
			var windowsDevice = this.GetParent<WindowsSystemTreeItemViewModel>();
			// Without an enclosing Windows system node there is no device to query, so the node
			// stays empty.
			if (windowsDevice == null) return;

			// Paging is turned off and the page size is set to int.MaxValue, so the filter asks
			// for the whole list in one response.
			var assetManagementOsFeaturesResult = await _assetManagementOSFeaturesService.GetAssetManagementOsFeaturesByFilterAsync(new AssetManagementOSFeatureFilter()
			{
				DeviceI3D = windowsDevice.Device.I3D,
				IsPaging = false,
				Page = 1,
				EntriesPerPage = int.MaxValue
			});

			if (assetManagementOsFeaturesResult.IsError) return;
			OsFeatures = assetManagementOsFeaturesResult.Data.Result.ToArray();
		}
	}
}
