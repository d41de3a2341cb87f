namespace Bradefen.Interfaces.Monitoring.Inventories {
	public class CustomDeviceCategoryFilter {
		public bool OnlyActive { get; set; }
	}
}
