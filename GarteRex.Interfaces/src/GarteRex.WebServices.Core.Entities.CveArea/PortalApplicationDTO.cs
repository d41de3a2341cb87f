namespace GarteRex.WebServices.Core.Entities.CveArea {
	public class PortalApplicationDTO {
		public int BradefenId { get; set; }

		public string DisplayName { get; set; }

		public string Publisher { get; set; }

		public string Version { get; set; }
	}
}
