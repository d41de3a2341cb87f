namespace Bradefen.Data.WebServices.Sales.Customers {
	public interface ICheckResultDashboardTab {
		string LayoutKey { get; set; }
	}
}
