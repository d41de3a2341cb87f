namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxStatisticDTO {
		public object ExMailboxI3D { get; set; }

		public int? ItemCount { get; set; }

		public string TotalItemSize { get; set; }
	}
}
