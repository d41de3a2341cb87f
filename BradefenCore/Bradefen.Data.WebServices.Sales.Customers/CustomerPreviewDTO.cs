namespace Bradefen.Data.WebServices.Sales.Customers {
	public class CustomerPreviewDTO {
		public AddressDTO DefaultAddress { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }

		public string Matchcode { get; set; }

		public string FullName { get; set; }

		public string ZipCode { get; set; }

		public string City { get; set; }

		public string AddressLine1 { get; set; }

		public static class PropertyNames {
			public const string FullName = nameof(CustomerPreviewDTO.FullName);
			public const string ZipCode = nameof(CustomerPreviewDTO.ZipCode);
			public const string City = nameof(CustomerPreviewDTO.City);
			public const string AddressLine1 = nameof(CustomerPreviewDTO.AddressLine1);
		}

		public int Status { get; set; }
	}
}
