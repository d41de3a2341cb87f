using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADInetOrgPersonDTO {
		public string Accountexpires { get; set; }

		public string Adspath { get; set; }

		public string Badpasswordtime { get; set; }

		public string Badpwdcount { get; set; }

		public string Cn { get; set; }

		public string Codepage { get; set; }

		public string Countrycode { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public string Displayname { get; set; }

		public string Distinguishedname { get; set; }

		public int I3D { get; set; }

		public string Instancetype { get; set; }

		public string Iscriticalsystemobject { get; set; }

		public string Lockouttime { get; set; }

		public string Mail { get; set; }

		public string Memberof { get; set; }

		public string Msexchalobjectversion { get; set; }

		public string Name { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string Primarygroupid { get; set; }

		public string Pwdlastset { get; set; }

		public string Samaccountname { get; set; }

		public string Samaccounttype { get; set; }

		public string Useraccountcontrol { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? Whenchanged { get; set; }

		public DateTime? Whencreated { get; set; }
	}
}
