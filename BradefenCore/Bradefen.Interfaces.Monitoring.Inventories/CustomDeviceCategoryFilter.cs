namespace Bradefen.Interfaces.Monitoring.Inventories {
	public class CustomDeviceCategoryFilter {
	}
}
