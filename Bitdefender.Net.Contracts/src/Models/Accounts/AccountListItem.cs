using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Accounts;
/// <summary>
/// Account row as read from the API. PasswordLifetime is a plain int, so a missing key reads as 0,
/// which per its doc is also a valid setting. AccountLockdown and TwoFactorAuthenticationStatus
/// likewise read as false when absent, and Role as the enum's zero value. None of these can be told
/// apart from values the server sent.
/// </summary>
public class AccountListItem
{
	/// <summary>
	/// The user’s account ID.
	/// </summary>
	[JsonProperty("id")]
	public string? Count { get; set; }

	/// <summary>
	/// The email address associated with the account.
	/// </summary>
	[JsonProperty("email")]
	public string? Email { get; set; }

	/// <summary>
	/// Profile of the user account.
	/// </summary>
	[JsonProperty("profile")]
	public AccountProfile? Profile { get; set; }

	/// <summary>
	/// The role code.
	/// </summary>
	[JsonProperty("role")]
	public UserRole Role { get; set; }

	/// <summary>
	/// The rights of the user account.
	/// </summary>
	[JsonProperty("rights")]
	public AccountRights? Rights { get; set; }

	/// <summary>
	/// The password lifetime in days (0 or a number between 30 and 90).
	/// </summary>
	[JsonProperty("passwordLifetime")]
	public int PasswordLifetime { get; set; }

	/// <summary>
	/// Whether account lockdown is enabled.
	/// </summary>
	[JsonProperty("accountLockdown")]
	public bool AccountLockdown { get; set; }

	/// <summary>
	/// Whether two-factor authentication is enabled.
	/// </summary>
	[JsonProperty("twoFactorAuthenticationStatus")]
	public bool TwoFactorAuthenticationStatus { get; set; }

	/// <summary>
	/// The company name associated with the user account.
	/// </summary>
	[JsonProperty("companyName")]
	public string? CompanyName { get; set; }

	/// <summary>
	/// The company ID associated with the user account.
	/// </summary>
	[JsonProperty("companyId")]
	public string? CompanyId { get; set; }
}
