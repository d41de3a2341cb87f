namespace Bradefen.Data.WebServices.Monitoring {
	public class ServiceWorkStatusType {
		public static object On { get; set; }
	}
}
