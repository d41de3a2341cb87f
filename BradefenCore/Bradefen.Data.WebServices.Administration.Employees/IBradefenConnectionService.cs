using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public interface IBradefenConnectionService {
		Task GetActiveHelpdeskCategories();

		Task GetActiveHelpdeskPriorities();

		Task GetHelpdeskTypes(object value);

		Task GetHelpdesksStates();
	}
}
