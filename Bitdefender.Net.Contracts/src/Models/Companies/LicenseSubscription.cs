using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
public class LicenseSubscription
{
	/// <summary>
	/// The license subscription type.
	/// </summary>
	[JsonProperty("type")]
	public LicenseSubscriptionType Type { get; set; }

	/// <summary>
	/// The license key (optional).
	/// </summary>
	[JsonProperty("licenseKey", NullValueHandling = NullValueHandling.Ignore)]
	public string? LicenseKey { get; set; }

	/// <summary>
	/// The number of reserved license slots (optional).
	/// </summary>
	[JsonProperty("reservedSlots", NullValueHandling = NullValueHandling.Ignore)]
	public int? ReservedSlots { get; set; }

	/// <summary>
	/// The UTC date when the license or trial subscription type will expire (optional).
	/// </summary>
	[JsonProperty("endSubscription", NullValueHandling = NullValueHandling.Ignore)]
	public string? EndSubscription { get; set; }

	/// <summary>
	/// The number of seats for which the license will be extended in case auto-renewal is ON (optional).
	/// </summary>
	[JsonProperty("autoRenewPeriod", NullValueHandling = NullValueHandling.Ignore)]
	public int? AutoRenewPeriod { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Exchange protection available with the license or not (optional). If false, the Exchange protection is used.
	/// </summary>
	[JsonProperty("manageExchange", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageExchange { get; set; }

	/// <summary>
	/// The number of seats for which the customer is committed to pay for (optional).
	/// </summary>
	[JsonProperty("minimumUsage", NullValueHandling = NullValueHandling.Ignore)]
	public MinimumUsage? MinimumUsage { get; set; }

	/// <summary>
	/// The type of endpoint for which Bitdefender licenses will be reserved (optional).
	/// </summary>
	[JsonProperty("assignedProductType", NullValueHandling = NullValueHandling.Ignore)]
	public AssignedProductType? AssignedProductType { get; set; }

	/// <summary>
	/// Additional types of endpoints for which Bitdefender licenses will be reserved (optional).
	/// </summary>
	[JsonProperty("additionalProductTypes", NullValueHandling = NullValueHandling.Ignore)]
	public AssignedProductType[]? AdditionalProductTypes { get; set; }

	/// <summary>
	/// The type of protection that will be applied to the endpoints - traditional or Cloud (optional).
	/// </summary>
	[JsonProperty("assignedProtectionModel", NullValueHandling = NullValueHandling.Ignore)]
	public ProtectionModels? AssignedProtectionModel { get; set; }

	/// <summary>
	/// Additional protection modes that can be granted to the company's endpoints (optional).
	/// </summary>
	[JsonProperty("additionalProtectionModels", NullValueHandling = NullValueHandling.Ignore)]
	public ProtectionModels[]? AdditionalProtectionModels { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Integrity Monitoring available with the license or not (optional). If false, the Integrity Monitoring is used.
	/// </summary>
	[JsonProperty("manageIntegrityMonitoring", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageIntegrityMonitoring { get; set; }

	/// <summary>
	/// The number of past days that the Integrity Monitoring real-time events are stored (optional).
	/// </summary>
	[JsonProperty("imDataRetention", NullValueHandling = NullValueHandling.Ignore)]
	public IMDataRetention? ImDataRetention { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Encryption available with the license or not (optional). If false, the Encryption is used.
	/// </summary>
	[JsonProperty("manageEncryption", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageEncryption { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer's account administrator to decide whether to switch the Scanning Servers on or off (optional). If set to true, this option also provides the customer's account administrator with a default policy rule that they can configure, deploy and use immediately. If set to false, the default policy rule will not apply to the customer’s network.
	/// </summary>
	[JsonProperty("manageRemoteEnginesScanning", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageRemoteEnginesScanning { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the HyperDetect available with the license or not (optional). If false, HyperDetect is used.
	/// </summary>
	[JsonProperty("manageHyperDetect", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageHyperDetect { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Sandbox Analyzer available with the license or not (optional). If false, Sandbox Analyzer is used.
	/// </summary>
	[JsonProperty("manageSandboxAnalyzer", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageSandboxAnalyzer { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Patch Management available with the license or not (optional). If false, the Patch Management is used.
	/// </summary>
	[JsonProperty("managePatchManagement", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManagePatchManagement { get; set; }

	/// <summary>
	/// Indicates if the Control Center allows the customer to decide whether to use the Event Correlator available with the license or not (optional).
	/// </summary>
	[JsonProperty("manageEventCorrelator", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageEventCorrelator { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Email Security available with the license or not (optional). If false, Email Security is used.
	/// </summary>
	[JsonProperty("manageEmailSecurity", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageEmailSecurity { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use the Mobile Security available with the license or not (optional). If false, Mobile Security is used.
	/// </summary>
	[JsonProperty("manageMobileSecurity", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageMobileSecurity { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer to decide whether to use Container Protection or not (optional). If false, the Control Center manages Container Protection.
	/// </summary>
	[JsonProperty("manageContainerProtection", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageContainerProtection { get; set; }

	#region XDR
    
	/// <summary>
	/// Control Center settings for a partner's own license consumption for Own Use of XDR.
	/// For end_customer company type, only the fields supported by the assigned license key are allowed.
	/// </summary>
	[JsonProperty("ownUse", NullValueHandling = NullValueHandling.Ignore)]
	public OwnUseInfo? OwnUse { get; set; }

	/// <summary>
	/// Control Center settings for the license consumption of the partner’s resellers for XDR. Only available to partners at the "partner" company level in the hierarchy.
	/// </summary>
	[JsonProperty("resell", NullValueHandling = NullValueHandling.Ignore)]
	public ResellInfo? Resell { get; set; }
    #endregion

	/// <summary>
	/// Bitdefender services you distribute and that are licensed separately from license keys and are not tied to a specific product. For example, Managed Detection and Response.
	/// Only the end_customer company type supports the licensedServices parameter.
	/// </summary>
	[JsonProperty("licensedServices", NullValueHandling = NullValueHandling.Ignore)]
	public LicensedServices? LicensedServices { get; set; }
}
