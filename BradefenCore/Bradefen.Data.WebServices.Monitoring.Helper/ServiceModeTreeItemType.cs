namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class ServiceModeTreeItemType {
		public static ServiceModeTreeItemType CustomerSite { get; set; }
	}
}
