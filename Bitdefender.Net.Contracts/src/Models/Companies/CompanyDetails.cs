using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Structures;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Company record as returned by the API. No property sets NullValueHandling, so on write every
/// null string or nested object goes out as an explicit JSON null unless the serializer settings
/// say otherwise. Non-nullable members take their C# defaults when the key is missing. Type,
/// Industry and Skip2FAPeriod read as the enum's zero value, the three bools as false and CreatedAt
/// as DateTime.MinValue. None of these can be told apart from a value the server actually sent.
/// </summary>
public class CompanyDetails : BitdefenderObject, IBitdefenderCompany
{
	/// <summary>
	/// Gets or sets the company type.
	/// </summary>
	[JsonProperty("type")]
	public BitdefenderCompanyType Type { get; set; }

	/// <summary>
	/// Gets or sets the company address.
	/// </summary>
	[JsonProperty("address")]
	public string? Address { get; set; }

	/// <summary>
	/// Gets or sets the company phone number.
	/// </summary>
	[JsonProperty("phone")]
	public string? Phone { get; set; }
	
	/// <summary>
	/// Indicates if the current company can be managed by upper-level company administrators (optional).
	/// </summary>
	[JsonProperty("canBeManagedByAbove")]
	public bool CanBeManagedByAbove { get; set; }
	
	/// <summary>
	/// Indicates if this company should have all of its members forced to use Two Factor Authentication for their accounts (optional).
	/// </summary>
	[JsonProperty("enforce2FA")]
	public bool Enforce2FA { get; set; }

	/// <summary>
	/// Gets or sets the 2FA skip period for the company.
	/// </summary>
	[JsonProperty("skip2FAPeriod")]
	public _2FASkipPeriods Skip2FAPeriod { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether the company is suspended.
	/// </summary>
	[JsonProperty("isSuspended")]
	public bool IsSuspended { get; set; }
	
	/// <summary>
	/// Gets or sets the date when the company was created.
	/// </summary>
	[JsonProperty("createdAt")]
	public DateTime CreatedAt { get; set; }

	/// <summary>
	/// Gets or sets the company's country.
	/// </summary>
	[JsonProperty("country")]
	public string? Country { get; set; }

	/// <summary>
	/// Gets or sets the company's state.
	/// </summary>
	[JsonProperty("state")]
	public string? State { get; set; }

	/// <summary>
	/// Gets or sets the company's industry type.
	/// </summary>
	[JsonProperty("industry")]
	public BitdefenderIndustryType Industry { get; set; }

	/// <summary>
	/// Gets or sets contact person details for the company.
	/// </summary>
	[JsonProperty("contactPerson")]
	public ContactPersonDetails? ContactPerson { get; set; }

	/// <summary>
	/// Gets or sets Managed Detection and Response (MDR) contact information for the company.
	/// </summary>
	[JsonProperty("mdrContactInformation")]
	public MdrContactInformation? MdrContactInformation { get; set; }

	/// <summary>
	/// Gets or sets risk score information for the company.
	/// </summary>
	[JsonProperty("riskScore")]
	public RiskScore? RiskScore { get; set; }
	
	/// <summary>
	/// Gets or sets custom fields as key-value pairs (optional).
	/// </summary>
	[JsonProperty("customFields")]
	public Dictionary<string, string>? CustomFields { get; set; }
	
	/// <summary>
	/// The company’s ID of the parent company; a null value indicates that the company is put directly below the Control Center customer (optional).
	/// </summary>
	[JsonProperty("parentCompanyId")]
	public string? ParentCompanyId { get; set; }
}
