using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public interface IBradefenConnectionService {
		Task GetActiveHelpdeskCategories();

		Task GetActiveHelpdeskPriorities();

		Task GetHelpdeskTypes(BradefenConnectionHelpdeskTypeFilter value);

		Task GetHelpdesksStates();
	}
}
