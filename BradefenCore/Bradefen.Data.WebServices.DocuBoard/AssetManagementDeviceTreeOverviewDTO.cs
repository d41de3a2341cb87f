namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementDeviceTreeOverviewDTO {
		public global::Bradefen.Interfaces.BradefenObjectKindNumeric BradefenObjectKind { get; set; }

		public string DeviceClass { get; set; }

		public int I3D { get; set; }

		public string ObjectName { get; set; }
	}
}
