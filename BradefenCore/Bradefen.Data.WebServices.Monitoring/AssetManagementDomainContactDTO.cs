namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDomainContactDTO {
		public string ContactEmail { get; set; }

		public string ContactFax { get; set; }

		public string ContactName { get; set; }

		public string ContactPhone { get; set; }

		public bool IsActive { get; set; }
	}
}
