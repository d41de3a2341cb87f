/*
 * Names the API areas a client can address, with General listed apart.
 */
namespace BitdefenderWrapper.Client.Data
{
	public enum GravityZoneApiEndpoint
	{
		Accounts,
		Companies,
		Network,
		Licensing,
		Reports,
		Quarantine,
		Push,
		Incidents,
		Packages,

		General,
	}
}
