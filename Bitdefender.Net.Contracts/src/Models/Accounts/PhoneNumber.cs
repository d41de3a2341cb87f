using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Accounts;
/// <summary>
/// The null! initialisers only silence nullable warnings; both stay null until set.
/// </summary>
public class PhoneNumber
{
	/// <summary>
	/// The international country code.
	/// </summary>
	[JsonProperty("countryCode")]
	public string CountryCode { get; set; } = null!;

	/// <summary>
	/// The local subscriber number.
	/// </summary>
	[JsonProperty("subscriberNumber")]
	public string SubscriberNumber { get; set; } = null!;
}
