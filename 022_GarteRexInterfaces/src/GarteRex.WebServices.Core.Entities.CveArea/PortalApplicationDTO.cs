namespace GarteRex.WebServices.Core.Entities.CveArea {
	public class PortalApplicationDTO {
		public int BradefenId { get; set; }

		public object DisplayName { get; set; }

		public object Publisher { get; set; }

		public object Version { get; set; }
	}
}
