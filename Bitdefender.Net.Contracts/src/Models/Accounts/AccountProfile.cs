using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Accounts;
/// <summary>
/// Profile as read back from the API. Unlike CreateAccountProfile, null timezone and language are
/// written as null, not omitted.
/// </summary>
public class AccountProfile
{
	/// <summary>
	/// The full name of the user.
	/// </summary>
	[JsonProperty("fullName")]
	public string? FullName { get; set; }

	/// <summary>
	/// The account timezone.
	/// </summary>
	[JsonProperty("timezone")]
	public string? Timezone { get; set; }

	/// <summary>
	/// The language code used for localization.
	/// </summary>
	[JsonProperty("language")]
	public string? Language { get; set; }

	/// <summary>
	/// The landing page after the user logs in to the Control Center.
	/// </summary>
	[JsonProperty("landingPage")]
	public string? LandingPage { get; set; }
}
