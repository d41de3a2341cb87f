using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Only MdrServiceOwnUse and MdrServiceResell are dropped from the output when null.
/// MdrServiceFlavor, MdrServiceStatus and MdrStatusStartDate are always written, as null if unset.
/// So null means "omit" for the first two but "send null" for the other three.
/// </summary>
public class LicensedServices
{
	/// <summary>
	/// Indicates the company's MDR deployment use: none (mdrServiceOwnUse = null), on its own endpoints (mdrServiceOwnUse = own_use), or on endpoints of customers (mdrServiceOwnUse = customer_use).
	/// </summary>
	[JsonProperty("mdrServiceOwnUse", NullValueHandling = NullValueHandling.Ignore)]
	public MdrServiceOwnUse? MdrServiceOwnUse { get; set; }

	/// <summary>
	/// For partners with resellers under their structure, indicates if the Managed Detection and Response service (MDR) is resold to end customers (true) or not (false) (optional).
	/// </summary>
	[JsonProperty("mdrServiceResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? MdrServiceResell { get; set; }

	/// <summary>
	/// Indicates the Managed Detection and Response product flavor: essential (mdrServiceFlavor = essential) or advanced (mdrServiceFlavor = advanced; XDR included).
	/// </summary>
	[JsonProperty("mdrServiceFlavor")]
	public MdrServiceFlavor? MdrServiceFlavor { get; set; }

	/// <summary>
	/// The Neutral Managed Detection and Response status for the company (optional). Values: "pending", "active", "suspended" or "closed".
	/// </summary>
	[JsonProperty("mdrServiceStatus")]
	public MdrServiceStatus? MdrServiceStatus { get; set; }

	/// <summary>
	/// The date indicated by the timestamp in UTC format when the customer wants to start the MDR service (optional). The date can not be in the past.
	/// </summary>
	[JsonProperty("mdrStatusStartDate")]
	public DateTime? MdrStatusStartDate { get; set; }
}
