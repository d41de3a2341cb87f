using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.Login;
using TaldaLia.Bradefen.WebServices.RestRequests;

namespace Bradefen.Data.WebServices.Sales.Customers {
	public interface IWebAccountService {
		Task DeleteWebAccount(int i3D);

		Task GetAllWebAccounts();

		Task GetAllWebRightCategoriesAsync();

		Task GetAllWebRights();

		Task GetCustomerAdministrationWebRight();

		Task GetWebAccountsByI3Ds(global::System.Collections.Generic.List<int> waI3Ds);

		Task SaveWebAccount(WebAccountDTO webAccount);

		Task UpdateWebAccountPassword(WebAccountPasswordRequest value);
	}
}
