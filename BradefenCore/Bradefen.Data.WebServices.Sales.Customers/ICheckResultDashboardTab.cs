namespace Bradefen.Data.WebServices.Sales.Customers {
	public interface ICheckResultDashboardTab {
		object LayoutKey { get; set; }
	}
}
