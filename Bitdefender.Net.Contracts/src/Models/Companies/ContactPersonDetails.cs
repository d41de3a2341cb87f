using System.ComponentModel;
using Bitdefender.Net.Contracts.Structures;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Each property repeats its XML doc text in a Description attribute, so the wording can be read
/// through reflection at run time; change both together. Null fields are written as JSON null.
/// </summary>
public class ContactPersonDetails : IContactPersonDetails
{
	/// <summary>
	/// The person's first and last name.
	/// </summary>
	[JsonProperty("fullName")]
	[Description("The person's first and last name.")]
	public string? FullName { get; set; }
	
	/// <summary>
	/// Their business email address.
	/// </summary>
	[JsonProperty("email")]
	[Description("Their business email address.")]
	public string? Email { get; set; }
	
	/// <summary>
	/// Their business phone number.
	/// </summary>
	[JsonProperty("phoneNumber")]
	[Description("Their business phone number.")]
	public string? PhoneNumber { get; set; }
	
	/// <summary>
	/// Their position in the company.
	/// </summary>
	[JsonProperty("companyRole")]
	[Description("Their position in the company.")]
	public string? CompanyRole { get; set; }
}
