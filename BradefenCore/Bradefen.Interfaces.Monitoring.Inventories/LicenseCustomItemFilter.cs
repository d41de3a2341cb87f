namespace Bradefen.Interfaces.Monitoring.Inventories {
	public class LicenseCustomItemFilter {
		public object CustomerI3D { get; set; }

		public int? LicenseCustomCategoryI3D { get; set; }

		public bool? IsActive { get; set; }
	}
}
