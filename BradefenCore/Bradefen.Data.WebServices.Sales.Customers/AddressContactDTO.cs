namespace Bradefen.Data.WebServices.Sales.Customers {
	public class AddressContactDTO {
		public int AddressI3D { get; set; }

		public bool Default { get; set; }

		public bool DefaultSubstitute { get; set; }

		public string EMail1 { get; set; }

		public string Firstname { get; set; }

		public int I3D { get; set; }

		public string Lastname { get; set; }

		public string PhoneBusiness1 { get; set; }

		public ContactSalutationDTO Salutation { get; set; }

		public int Status { get; set; }

		public string FullName() => (Firstname + " " + Lastname).Trim();
	}
}
