namespace Bradefen.Data.WebServices.Sales.Customers {
	public class ContactSalutationDTO {
		public int I3D { get; set; }

		public string Salutation { get; set; }
	}
}
