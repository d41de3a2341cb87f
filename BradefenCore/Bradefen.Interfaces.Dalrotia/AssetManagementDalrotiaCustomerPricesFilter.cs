namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaCustomerPricesFilter {
	}
}
