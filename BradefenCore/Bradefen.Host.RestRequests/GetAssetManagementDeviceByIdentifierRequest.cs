namespace Bradefen.Host.RestRequests {
	/// <summary>
	/// Asks for the asset management devices of a customer, searched and sorted by a column.
	/// </summary>
	public class GetAssetManagementDeviceByIdentifierRequest {
		public int CustomerI3D { get; set; }

		/// <summary>The column to sort by: its name, or an AssetManagementDeviceColumn.</summary>
		public object SortOrderColumn { get; set; }

		public string SearchValue { get; set; }

		public bool TpmModuleOnly { get; set; }
	}
}
