using System;
using Bradefen.Data.Entities.Monitoring.Nable.Assets;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADComputerDTO {
		public DateTime? Accountexpires { get; set; }

		public string Cn { get; set; }

		public string Countrycode { get; set; }

		public string Description { get; set; }

		public string Displayname { get; set; }

		public string DistinguishedName { get; set; }

		public string Dnshostname { get; set; }

		public DateTime? Lastlogontimestamp { get; set; }

		public string Localpolicyflags { get; set; }

		public string Memberof { get; set; }

		public string Name { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string Operatingsystem { get; set; }

		public string Operatingsystemservicepack { get; set; }

		public string Operatingsystemversion { get; set; }

		public string Primarygroupid { get; set; }

		public DateTime? Pwdlastset { get; set; }

		public string Samaccountname { get; set; }

		public string Serviceprincipalname { get; set; }

		public UserAccountControl Useraccountcontrol { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime WhenChanged { get; set; }

		public DateTime WhenCreated { get; set; }
	}
}
