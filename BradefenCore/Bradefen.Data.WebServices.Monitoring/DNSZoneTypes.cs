namespace Bradefen.Data.WebServices.Monitoring {
	public class DNSZoneTypes {
		public static object FileBackedPrimaryZone { get; set; }

		public static object Primary { get; set; }
	}
}
