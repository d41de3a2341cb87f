using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADGroupDTO {
		public string Cn { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string DistinguishedName { get; set; }

		public string GroupName { get; set; }

		public int I3D { get; set; }

		public string MemberOf { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string SamAccountName { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? Whenchanged { get; set; }

		public DateTime? Whencreated { get; set; }
	}
}
