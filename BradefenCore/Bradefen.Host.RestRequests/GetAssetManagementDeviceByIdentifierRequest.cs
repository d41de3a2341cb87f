namespace Bradefen.Host.RestRequests {
	public class GetAssetManagementDeviceByIdentifierRequest {
		public int CustomerI3D { get; set; }

		public string SearchValue { get; set; }

		public string SortOrderColumn { get; set; }

		public bool TpmModuleOnly { get; set; }
	}
}
