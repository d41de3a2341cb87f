using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADBuiltInDomainDTO {
		public string Adspath { get; set; }

		public string Cn { get; set; }

		public string Creationtime { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string CustomerSiteName { get; set; }

		public string Description { get; set; }

		public string Distinguishedname { get; set; }

		public string Forcelogoff { get; set; }

		public int I3D { get; set; }

		public string Instancetype { get; set; }

		public string Iscriticalsystemobject { get; set; }

		public bool? LDAPIntegratedSecurity { get; set; }

		public string LDAPSearchTerm { get; set; }

		public string LDAPSearchTermAccounts { get; set; }

		public string LDAPSearchTermBuildInGroup { get; set; }

		public string LDAPSearchTermComputer { get; set; }

		public string LDAPSearchTermContactForUsers { get; set; }

		public string LDAPSearchTermGroup { get; set; }

		public string LDAPSearchTermGroupOnlyComputer { get; set; }

		public string LDAPSearchTermGroupOnlyUsers { get; set; }

		public string LDAPSearchTermMailOnlyUser { get; set; }

		public string LDAPSearchTermUser { get; set; }

		public int? LDAPSearchTimeOutSec { get; set; }

		public string Lockoutduration { get; set; }

		public string Lockoutobservationwindow { get; set; }

		public string Lockoutthreshold { get; set; }

		public string Maxpwdage { get; set; }

		public string Minpwdage { get; set; }

		public string Minpwdlength { get; set; }

		public DateTime? ModifiedOn { get; set; }

		public string Modifiedcount { get; set; }

		public string Modifiedcountatlastprom { get; set; }

		public string Name { get; set; }

		public string Nextrid { get; set; }

		public string Objectcategory { get; set; }

		public string Objectclass { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string Pwdhistorylength { get; set; }

		public string Pwdproperties { get; set; }

		public bool? ScanLDAPServer { get; set; }

		public string Showinadvancedviewonly { get; set; }

		public string Systemflags { get; set; }

		public string Uascompat { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? Whenchanged { get; set; }

		public DateTime? Whencreated { get; set; }
	}
}
