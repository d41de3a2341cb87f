using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// All flags are nullable and left out when null. ManageXDRResell has the widest effect. Per its
/// doc, false strips every existing customer of its XDR tenant and true makes all XDR-enabled
/// customers tenants, while omitting it lets the server default it to true. Send false only when
/// that sweep is intended. The Resell suffix on each name matches the wire key and keeps these
/// apart from the same-named flags in OwnUseInfo.
/// </summary>
public class ResellInfo
{
	/// <summary>
	/// If true, all existing XDR-enabled customers will automatically become XDR tenants. If false, all existing customers will be stripped of their XDR tenant
	/// If set to null, manageXDRResell will automatically be set to true for all supported licenses.
	/// </summary>
	[JsonProperty("manageXDRResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageXDRResell { get; set; }

	/// <summary>
	/// Indicates whether to allow resellers to decide whether to switch the Scanning Servers on or off. If set to true, this option also provides the customers of the resellers within the structure with a default policy rule that they can configure, deploy and use immediately.
	/// If set to false, the default policy rule will not apply to the customers’ network (optional).
	/// </summary>
	[JsonProperty("manageRemoteEnginesScanningResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageRemoteEnginesScanningResell { get; set; }

	/// <summary>
	/// Indicates whether to allow partners to decide whether sub-partners can use Container Protection or not. If set to true, sub-partners have the option to accept or refuse Container Protection.
	/// If set to false, the Control Center manages Container Protection for sub-partners (optional).
	/// </summary>
	[JsonProperty("manageContainerProtectionResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageContainerProtectionResell { get; set; }

	/// <summary>
	/// Indicates whether to allow partners to decide whether to use the Event Correlator or not.
	/// </summary>
	[JsonProperty("manageEventCorrelatorResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageEventCorrelatorResell { get; set; }

	/// <summary>
	/// Indicates whether to allow partners to decide whether its resellers can use Sandbox Analyzer or not. If set to false, sub-partners use Sandbox Analyzer (optional).
	/// </summary>
	[JsonProperty("manageSandboxAnalyzerResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageSandboxAnalyzerResell { get; set; }

	/// <summary>
	/// Indicates whether to allow partners to decide whether sub-partners can use HyperDetect or not. If set to false, all partners in the structure use HyperDetect (optional).
	/// </summary>
	[JsonProperty("manageHyperDetectResell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageHyperDetectResell { get; set; }
}
