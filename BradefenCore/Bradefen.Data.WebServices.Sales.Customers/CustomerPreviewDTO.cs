namespace Bradefen.Data.WebServices.Sales.Customers {
	public class CustomerPreviewDTO {
		public object DefaultAddress { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }

		public string Matchcode { get; set; }

		public static object PropertyNames { get; set; }

		public int Status { get; set; }
	}
}
