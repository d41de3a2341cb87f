namespace Bradefen.Interfaces.Monitoring.Inventories {
	public class LicenseCustomCategoryFilter {
		public bool IsActive { get; set; }
	}
}
