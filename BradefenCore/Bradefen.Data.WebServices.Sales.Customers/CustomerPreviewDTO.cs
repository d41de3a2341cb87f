namespace Bradefen.Data.WebServices.Sales.Customers {
	public class CustomerPreviewDTO {
		public AddressDTO DefaultAddress { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }

		public string Matchcode { get; set; }

		public static object PropertyNames { get; set; }

		public Bradefen.Interfaces.Administration.UserStatus Status { get; set; }
	}
}
