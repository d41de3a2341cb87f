using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.Sales.Customers {
	public interface IWebAccountService {
		Task GetAllWebAccounts();
	}
}
