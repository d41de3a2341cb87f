namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetReservationsHostInfoDTO {
		public string Comments { get; set; }

		public string Id { get; set; }

		public string ReservationHostInfoIpAddress { get; set; }

		public bool? ReservationHostInfoIsAssigned { get; set; }

		public bool? ReservationHostInfoIsReserved { get; set; }

		public string ReservationHostInfoMacAddress { get; set; }

		public string ReservationHostInfoMask { get; set; }

		public string ReservationHostInfoName { get; set; }

		public string ReservationInfoIpAddress { get; set; }

		public string ReservationsHostInfoName { get; set; }
	}
}
