/*
 * Defines the three account roles, valued 0 to 2 in declaration order.
 */
namespace GarteRex.Interfaces.Accounts {
	public enum AccountRole {
		User,
		Administrator,
		Distributor
	}
}
