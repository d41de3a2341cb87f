using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADUserDTO {
		public DateTime? AccountExpiration { get; set; }

		public DateTime? Accountexpires { get; set; }

		public bool? Active { get; set; }

		public string Address { get; set; }

		public string City { get; set; }

		public string Cn { get; set; }

		public string Company { get; set; }

		public string Country { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string Department { get; set; }

		public string Description { get; set; }

		public string DisplayName { get; set; }

		public string Displayname { get; set; }

		public string DistinguishedName { get; set; }

		public string Distinguishedname { get; set; }

		public string Domain { get; set; }

		public string Email { get; set; }

		public string EmailID { get; set; }

		public string FederalState { get; set; }

		public string Firstname { get; set; }

		public int I3D { get; set; }

		public object ImmutableID { get; set; }

		public bool? IsAdministrator { get; set; }

		public DateTime? LastChanceUserPassword { get; set; }

		public DateTime? Lastlogontimestamp { get; set; }

		public string MemberOf { get; set; }

		public string Memberof { get; set; }

		public string MobilePhoneNumber { get; set; }

		public string Name { get; set; }

		public string Objectguid { get; set; }

		public string Objectsid { get; set; }

		public string OfficePhone { get; set; }

		public int? OrganizationalUnitI3D { get; set; }

		public string Pager { get; set; }

		public string PhoneNumber { get; set; }

		public string PhysicalDeliveryOfficeName { get; set; }

		public string PrivatePhoneNumber { get; set; }

		public DateTime? Pwdlastset { get; set; }

		public string SAMAccountName { get; set; }

		public string Samaccountname { get; set; }

		public string Surname { get; set; }

		public string TargetDepartment { get; set; }

		public string Title { get; set; }

		public global::Bradefen.Data.Entities.Monitoring.Nable.Assets.UserAccountControl UserAccountControl { get; set; }

		public bool? UserIsAdministrator { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public DateTime? WhenChanged { get; set; }

		public DateTime? WhenCreated { get; set; }

		public string Zip { get; set; }
	}
}
