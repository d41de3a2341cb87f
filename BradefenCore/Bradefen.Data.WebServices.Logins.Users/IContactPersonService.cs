using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.Logins.Users {
	public interface IContactPersonService {
		Task GetAllContactPersonCustomerIdAsync(int customerI3D);
	}
}
