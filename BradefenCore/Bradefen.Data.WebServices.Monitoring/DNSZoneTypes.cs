namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>
	/// A DNS zone's type as the DNS server's WMI provider numbers it (MicrosoftDNS_Zone.ZoneType),
	/// and a file-backed primary zone.
	/// </summary>
	public enum DNSZoneTypes {
		Cache = 0,
		Primary = 1,
		Secondary = 2,
		Stub = 3,
		Forwarder = 4,
		FileBackedPrimaryZone = 5
	}
}
