using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration;

namespace Bradefen.Interfaces.Administration.Right {
	public interface IUserRightsService {
		Task DeleteGroupToRightAssignment(GroupRightAssignmentFilter value);

		Task DeleteUserGroups(global::System.Collections.Generic.List<int> value);

		Task DeleteUserToGroupAssignments(global::Bradefen.Data.WebServices.Administration.GroupUserAssignmentFilter value);

		Task GetUserGroups();

		Task SaveOrUpdateGroups(global::System.Collections.Generic.List<AppGroupDTO> value);
	}
}
