namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADVolumeDTO {
		public string Cn { get; set; }

		public string Defaulthidingvalue { get; set; }

		public string Defaultsecuritydescriptor { get; set; }

		public string Distinguishedname { get; set; }

		public string Governsid { get; set; }

		public string Ldapdisplayname { get; set; }

		public string Name { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectguid { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public string Whenchanged { get; set; }

		public string Whencreated { get; set; }
	}
}
