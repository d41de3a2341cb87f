using System;

namespace Bradefen.Data.WebServices.Administration.Login {
	public class WebAccountDTO {
		public int AccountAddressContactI3D { get; set; }

		public int AccountAddressI3D { get; set; }

		public int AccountI3D { get; set; }

		public object Active { get; set; }

		public int? AddressContactI3D { get; set; }

		public int AddressI3D { get; set; }

		public object AllowAPILogon { get; set; }

		public int? CustomerI3D { get; set; }

		public string Description { get; set; }

		public string Email { get; set; }

		public object ForcePWChange { get; set; }

		public object FullName { get; set; }

		public int I3D { get; set; }

		public object IsDSGVODoc { get; set; }

		public DateTime? LastLoginDate { get; set; }

		public string LastLoginIP { get; set; }

		public string Password { get; set; }

		public int Status { get; set; }

		public string Title { get; set; }

		public int? TwoFactorValidDurationInDays { get; set; }

		public int Type { get; set; }

		public object TypeI3D { get; set; }

		public bool UseTwoFactorAuthentication { get; set; }

		public string Username { get; set; }

		public object WebGrpI3D { get; set; }

		public global::System.Collections.Generic.List<WebRightsDTO> WebRights { get; set; }
	}
}
