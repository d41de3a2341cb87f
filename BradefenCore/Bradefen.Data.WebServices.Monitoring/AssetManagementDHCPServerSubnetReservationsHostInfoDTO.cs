namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetReservationsHostInfoDTO {
		public static object Comments { get; set; }

		public string Id { get; set; }

		public static object ReservationHostInfoIpAddress { get; set; }

		public static object ReservationHostInfoIsAssigned { get; set; }

		public static object ReservationHostInfoIsReserved { get; set; }

		public static object ReservationHostInfoMacAddress { get; set; }

		public static object ReservationHostInfoMask { get; set; }

		public static object ReservationHostInfoName { get; set; }

		public static object ReservationInfoIpAddress { get; set; }

		public string ReservationsHostInfoName { get; set; }
	}
}
