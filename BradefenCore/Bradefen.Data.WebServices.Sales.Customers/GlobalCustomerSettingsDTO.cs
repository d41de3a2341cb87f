namespace Bradefen.Data.WebServices.Sales.Customers {
	public class GlobalCustomerSettingsDTO {
		public object ServiceArticleMaterialgroup { get; set; }
	}
}
