using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADForeignSecurityPrincipalDTO {
		public string Cn { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public string Distinguishedname { get; set; }

		public int I3D { get; set; }

		public string Instancetype { get; set; }

		public string Iscriticalsystemobject { get; set; }

		public string Name { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectguid { get; set; }

		public string Showinadvancedviewonly { get; set; }

		public string Systemflags { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? Whenchanged { get; set; }

		public DateTime? Whencreated { get; set; }
	}
}
