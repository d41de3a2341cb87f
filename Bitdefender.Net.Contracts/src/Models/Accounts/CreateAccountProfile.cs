using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Accounts;
/// <summary>
/// Timezone and Language are omitted when null so that the server defaults (GMT, "enus") apply.
/// FullName is always written, even as null.
/// </summary>
public class CreateAccountProfile
{
	/// <summary>
	/// The name of the account holder. Any Unicode characters are allowed.
	/// </summary>
	[JsonProperty("fullName")]
	public string? FullName { get; set; }

	/// <summary>
	/// The account timezone. If nothing is specified, the GMT timezone will be used.
	/// </summary>
	[JsonProperty("timezone", NullValueHandling = NullValueHandling.Ignore)]
	public string? Timezone { get; set; }

	/// <summary>
	/// The language of the account. If nothing is specified, "enus" will be used.
	/// </summary>
	[JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
	public string? Language { get; set; }
}
