using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.Monitoring.Partners {
	public class AssetManagementPartnerDTO {
		public string City { get; set; }

		public string Company { get; set; }

		public string ContactEMail { get; set; }

		public string ContactFirstName { get; set; }

		public string ContactLastName { get; set; }

		public string ContactPhone { get; set; }

		public string Contract { get; set; }

		public CustomerPreviewDTO Customer { get; set; }

		public string Description { get; set; }

		public string Email { get; set; }

		public string Fax { get; set; }

		public int I3D { get; set; }

		public global::System.Collections.Generic.List<AssetManagementPartnerItemDTO> Items { get; set; }

		public string Phone { get; set; }

		public string Residence { get; set; }

		public string Street { get; set; }

		public string Title { get; set; }

		public string Web { get; set; }

		public string Zip { get; set; }
	}
}
