namespace Bradefen.Host.RestRequests {
	public class GetAssetManagementDeviceByIdentifierRequest {
		public int CustomerI3D { get; set; }

		/// <summary>The column to sort by: its name, or an AssetManagementDeviceColumn.</summary>
		public object SortOrderColumn { get; set; }

		public string SearchValue { get; set; }

		public bool TpmModuleOnly { get; set; }
	}
}
