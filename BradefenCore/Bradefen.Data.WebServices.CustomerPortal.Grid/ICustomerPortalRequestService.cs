using System.Threading.Tasks;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace Bradefen.Data.WebServices.CustomerPortal.Grid {
	public interface ICustomerPortalRequestService {
		Task<Result<CustomerPortalGridResponse<CustomerPortalUpdateDTO>>> GetKbArticles(CustomerPortalGridRequest gridRequest);
	}
}
