using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADContactDTO {
		public string Cn { get; set; }

		public string Country { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string Displayname { get; set; }

		public string Distinguishedname { get; set; }

		public string Email { get; set; }

		public string GivenName { get; set; }

		public int I3D { get; set; }

		public string Memberof { get; set; }

		public string Name { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string SN { get; set; }

		public string Samaccountname { get; set; }

		public string StreetNr { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? Whenchanged { get; set; }

		public DateTime? Whencreated { get; set; }

		public string Zip { get; set; }
	}
}
