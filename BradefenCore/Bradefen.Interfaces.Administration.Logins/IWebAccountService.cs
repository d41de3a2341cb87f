using System.Threading.Tasks;

namespace Bradefen.Interfaces.Administration.Logins {
	public interface IWebAccountService {
		Task WebAccountHasRequestedRight(int wRight);
	}
}
