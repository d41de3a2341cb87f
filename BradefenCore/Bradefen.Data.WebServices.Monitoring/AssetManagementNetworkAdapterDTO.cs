namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementNetworkAdapterDTO {
		public global::Bradefen.Interfaces.Monitoring.AssetManagement.AssetManagementNetworkAdapterTyp AdapterTypeId { get; set; }

		public string DHCPServer { get; set; }

		public string DNSServer { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string DeviceID { get; set; }

		public string Gateway { get; set; }

		public int I3D { get; set; }

		public string IPAddress { get; set; }

		public string IpSubnetMask { get; set; }

		public string Ipv6Address { get; set; }

		public string Ipv6SubnetMask { get; set; }

		public bool IsNetEnabled { get; set; }

		public bool IsPhysicalAdapter { get; set; }

		public string MACAddress { get; set; }

		public string Manufacturer { get; set; }

		public string MaxSpeed { get; set; }

		public global::Bradefen.Interfaces.Monitoring.AssetManagement.NetworkAdapterNetConnectionStatus NetConnectionStatus { get; set; }

		public string SecondaryDNSServer { get; set; }

		public string Speed { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }
	}
}
