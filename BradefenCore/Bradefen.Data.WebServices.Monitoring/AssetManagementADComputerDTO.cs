using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADComputerDTO {
		public DateTime? Accountexpires { get; set; }

		public string Cn { get; set; }

		public object Country { get; set; }

		public string Countrycode { get; set; }

		public int CustomerI3D { get; set; }


		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string Displayname { get; set; }

		public string DistinguishedName { get; set; }

		public string Dnshostname { get; set; }

		public object Enabled { get; set; }

		public object Grouppolicyflag { get; set; }

		public int I3D { get; set; }

		public object Ismemberof { get; set; }

		public DateTime? Lastlogontimestamp { get; set; }

		public string Localpolicyflags { get; set; }

		public object Logon { get; set; }

		public string Memberof { get; set; }

		public string Name { get; set; }

		public string Objectguid { get; set; }

		public object Objectname { get; set; }

		public string Objectsid { get; set; }

		public string Operatingsystem { get; set; }

		public string Operatingsystemservicepack { get; set; }

		public string Operatingsystemversion { get; set; }

		public int? OrganizationalUnitI3D { get; set; }

		public string Primarygroupid { get; set; }

		public DateTime? Pwdlastset { get; set; }

		public string Samaccountname { get; set; }

		public object Serverobjectname { get; set; }

		public string Serviceprincipalname { get; set; }

		public global::Bradefen.Data.Entities.Monitoring.Nable.Assets.UserAccountControl Useraccountcontrol { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? WhenChanged { get; set; }

		public DateTime? WhenCreated { get; set; }

		public object Whenchanged { get; set; }

		public object Whencreated { get; set; }
	}
}
