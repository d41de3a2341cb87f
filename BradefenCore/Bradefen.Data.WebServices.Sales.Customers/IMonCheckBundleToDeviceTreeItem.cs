namespace Bradefen.Data.WebServices.Sales.Customers {
	public interface IMonCheckBundleToDeviceTreeItem {
	}
}
