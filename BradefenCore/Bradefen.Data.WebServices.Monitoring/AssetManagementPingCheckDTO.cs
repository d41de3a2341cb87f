namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPingCheckDTO {
		public int I3D { get; set; }

		public string IPOrComputerName { get; set; }
	}
}
