using System.ComponentModel;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Phone, FullName and Email are always written, as null if unset, while EmailVerificationCode is
/// left out when null. The Description attributes mirror the XML docs; edit both together.
/// </summary>
public class MdrContactInformation
{
	/// <summary>
	/// The phone number of the designated contact person.
	/// </summary>
	[JsonProperty("phone")]
	[Description("The phone number of the designated contact person.")]
	public string? Phone { get; set; }
	
	/// <summary>
	/// The name of the designated contact person for MDR issues.
	/// </summary>
	[JsonProperty("fullName")]
	[Description("The name of the designated contact person for MDR issues.")]
	public string? FullName { get; set; }
	
	/// <summary>
	/// The email address of the designated contact person.
	/// </summary>
	[JsonProperty("email")]
	[Description("The email address of the designated contact person.")]
	public string? Email { get; set; }
	
	/// <summary>
	/// The verification code received from the generateEmailVerificationCode method.
	/// </summary>
	[JsonProperty("emailVerificationCode", NullValueHandling = NullValueHandling.Ignore)]
	[Description("The verification code received from the generateEmailVerificationCode method.")]
	public string? EmailVerificationCode { get; set; }
}
