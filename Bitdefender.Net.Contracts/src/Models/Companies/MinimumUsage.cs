using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Plain int: a missing key reads as 0, and 0 is always written.
/// </summary>
public class MinimumUsage
{
	/// <summary>
	/// The number of seats for which the customer is committed to pay for.
	/// </summary>
	[JsonProperty("endpointMonthlyUsage")]
	public int EndpointMonthlyUsage { get; set; }
}
