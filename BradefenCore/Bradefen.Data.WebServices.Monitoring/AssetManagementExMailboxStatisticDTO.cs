namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxStatisticDTO {
		public object ExMailboxI3D { get; set; }

		public static object ItemCount { get; set; }

		public static object TotalItemSize { get; set; }
	}
}
