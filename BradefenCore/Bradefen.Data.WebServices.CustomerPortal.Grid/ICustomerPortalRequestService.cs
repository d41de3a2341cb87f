using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace Bradefen.Data.WebServices.CustomerPortal.Grid {
	public interface ICustomerPortalRequestService {
		Task GetKbArticles(CustomerPortalGridRequest gridRequest);
	}
}
