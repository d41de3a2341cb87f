using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Companies;
/// <summary>
/// Every flag is nullable and omitted from the JSON when null. Per the docs, omitting one of the
/// four XDR flags makes the server set it to true for all supported licenses. Leaving such a
/// property null is therefore not the same as sending false: only an explicit false keeps the
/// default policy rule off the customer's network. The docs give no such null default for the other
/// flags. An instance with every property null serializes to {}. Several keys here share names with
/// members of LicenseSubscription: manageRemoteEnginesScanning, manageContainerProtection,
/// manageEventCorrelator, manageSandboxAnalyzer and manageHyperDetect. These travel inside the
/// ownUse object and are set independently of the top-level ones.
/// </summary>
public class OwnUseInfo
{
	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer’s account administrator to decide whether to switch the XDR for Identity Providers feature on or off (optional).
	/// If set to true, this option also provides the customer’s account administrator with a default policy rule that they can configure, deploy and use immediately. If set to false, the default policy rule will not apply to the customer’s network.
	/// If set to null, manageXDRIdentityProviders will automatically be set to true for all supported licenses.
	/// </summary>
	[JsonProperty("manageXDRIdentityProviders", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageXDRIdentityProviders { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer’s account administrator to decide whether to switch the XDR for Productivity Apps feature on or off (optional).
	/// If set to true, this option also provides the customer’s account administrator with a default policy rule that they can configure, deploy and use immediately. If set to false, the default policy rule will not apply to the customer’s network.
	/// If set to null, manageXDRProductivityApps will automatically be set to true for all supported licenses.
	/// </summary>
	[JsonProperty("manageXDRProductivityApps", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageXDRProductivityApps { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer's account administrator to decide whether to switch the XDR for Network feature on or off (optional).
	/// If set to true, this option also provides the customer's account administrator with a default policy rule that they can configure, deploy and use immediately. If set to false, the default policy rule will not apply to the customer’s network.
	/// If set to null, manageXDRNetwork will automatically be set to true for all supported licenses.
	/// </summary>
	[JsonProperty("manageXDRNetwork", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageXDRNetwork { get; set; }

	/// <summary>
	/// Indicates if the Control Center explicitly allows the customer's account administrator to decide whether to switch the XDR for Cloud Workloads feature on or off (optional).
	/// If set to true, this option also provides the customer's account administrator with a default policy rule that they can configure, deploy and use immediately. If set to false, the default policy rule will not apply to the customer’s network.
	/// If set to null, manageXDRCloudWorkloads will automatically be set to true for all supported licenses.
	/// </summary>
	[JsonProperty("manageXDRCloudWorkloads", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageXDRCloudWorkloads { get; set; }

	/// <summary>
	/// Indicates whether the Control Center explicitly allows the customer's account administrator to decide whether to switch the Scanning Servers on or off.
	/// If set to true, this option also provides the customer's account administrator with a default policy rule that they can configure, deploy and use immediately.
	/// If set to false, the default policy rule will not apply to the customer’s network (optional).
	/// </summary>
	[JsonProperty("manageRemoteEnginesScanning", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageRemoteEnginesScanning { get; set; }

	/// <summary>
	/// Indicates whether the Control Center explicitly allows the customer to decide whether to use Container Protection or not.
	/// If set to false, the Control Center manages Container Protection (optional).
	/// </summary>
	[JsonProperty("manageContainerProtection", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageContainerProtection { get; set; }

	/// <summary>
	/// Indicates whether the Control Center allows the customer to decide whether to use the Event Correlator or not.
	/// </summary>
	[JsonProperty("manageEventCorrelator", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageEventCorrelator { get; set; }

	/// <summary>
	/// Indicates whether the Control Center explicitly allows the customer to decide whether to use Sandbox Analyzer or not. If set to false, Sandbox Analyzer is used (optional).
	/// </summary>
	[JsonProperty("manageSandboxAnalyzer", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageSandboxAnalyzer { get; set; }

	/// <summary>
	/// Indicates whether the Control Center explicitly allows the customer to decide whether to use HyperDetect or not. If set to false, HyperDetect is used (optional).
	/// </summary>
	[JsonProperty("manageHyperDetect", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageHyperDetect { get; set; }
}
