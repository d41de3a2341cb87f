using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Accounts;
/// <summary>
/// Each right is nullable and omitted when null, so a request carries only the rights explicitly
/// set, and false is sent as a real denial. ManageNetworks is marked Obsolete, which only raises
/// compiler warnings; it is still serialized when set. Per the docs, ManageInventory,
/// ManagePoliciesRead and ManagePoliciesWrite override it, so when both kinds are set the newer
/// rights win.
/// </summary>
public class AccountRights
{
	/// <summary>
	/// Indicates whether creation of new companies is allowed.
	/// </summary>
	[JsonProperty("manageCompanies", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageCompanies { get; set; }

	/// <summary>
	/// Indicates whether management of network items is allowed.
	/// </summary>
	[JsonProperty("manageNetworks", NullValueHandling = NullValueHandling.Ignore)]
	[Obsolete("Use ManageInventory, ManagePoliciesRead, and ManagePoliciesWrite instead")]
	public bool? ManageNetworks { get; set; }

	/// <summary>
	/// Indicates whether creation of user accounts is allowed.
	/// </summary>
	[JsonProperty("manageUsers", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageUsers { get; set; }

	/// <summary>
	/// Indicates whether management of reports is allowed.
	/// </summary>
	[JsonProperty("manageReports", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageReports { get; set; }

	/// <summary>
	/// Indicates whether this account has rights to merge, delete, move and suspend a company other than their own.
	/// </summary>
	[JsonProperty("companyManager", NullValueHandling = NullValueHandling.Ignore)]
	public bool? CompanyManager { get; set; }

	/// <summary>
	/// Indicates whether management of remote shell is allowed.
	/// </summary>
	[JsonProperty("manageRemoteShell", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageRemoteShell { get; set; }

	/// <summary>
	/// Indicates whether management of inventory items is allowed.
	/// This right overrides the "Manage Network" right.
	/// </summary>
	[JsonProperty("manageInventory", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManageInventory { get; set; }

	/// <summary>
	/// Indicates whether reading local and global policies is allowed.
	/// This right overrides the "Manage Network" right.
	/// </summary>
	[JsonProperty("managePoliciesRead", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManagePoliciesRead { get; set; }

	/// <summary>
	/// Indicates whether creating, updating, and deleting local and global policies is allowed.
	/// This right overrides the "Manage Network" right.
	/// </summary>
	[JsonProperty("managePoliciesWrite", NullValueHandling = NullValueHandling.Ignore)]
	public bool? ManagePoliciesWrite { get; set; }
}
