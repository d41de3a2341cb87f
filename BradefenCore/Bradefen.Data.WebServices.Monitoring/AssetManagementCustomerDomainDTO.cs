namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCustomerDomainDTO {
		public AssetManagementDomainContactDTO[] DomainContacts { get; set; }

		public string DomainName { get; set; }

		public bool IsActive { get; set; }
	}
}
