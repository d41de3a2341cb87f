namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADVolumeDTO {
		public string Admindescription { get; set; }

		public string Admindisplayname { get; set; }

		public string Cn { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string Defaulthidingvalue { get; set; }

		public string Defaultsecuritydescriptor { get; set; }

		public string Distinguishedname { get; set; }

		public string Governsid { get; set; }

		public int I3D { get; set; }

		public string Instancetype { get; set; }

		public string Ldapdisplayname { get; set; }

		public string Name { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectclasscategory { get; set; }

		public string Objectguid { get; set; }

		public string Rdnattid { get; set; }

		public string Schemaidguid { get; set; }

		public string Showinadvancedviewonly { get; set; }

		public string Subclassof { get; set; }

		public string Systemflags { get; set; }

		public string Systemmustcontain { get; set; }

		public string Systemonly { get; set; }

		public string Systemposssuperiors { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public string Whenchanged { get; set; }

		public string Whencreated { get; set; }
	}
}
