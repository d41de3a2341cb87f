namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDNSZoneDTO {
		public static string ADIntegratedColumnI3DName { get; set; }

		public static string AutoCreatedColumnI3DName { get; set; }

		public int I3D { get; set; }

		public static string IsAllocatedColumnI3DName { get; set; }

		public bool? IsAutoCreated { get; set; }

		public bool? IsDsIntegrated { get; set; }

		public bool? IsReverseLookupZone { get; set; }

		public bool? IsSigned { get; set; }

		public static string ReverseColumnI3DName { get; set; }

		public string ZoneName { get; set; }

		public DNSZoneTypes ZoneType { get; set; }

		public static string ZoneTypeColumnI3DName { get; set; }
	}
}
