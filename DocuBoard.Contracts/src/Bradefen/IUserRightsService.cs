using Bradefen.Data.WebServices.Administration;
using Bradefen.Interfaces.Administration.Right;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// The application rights, user groups and their assignments; the current user's rights are cached until the cache is reset.
    /// </summary>
    public interface IUserRightsService
    {
        Task<Result<IList<AppRightPreviewDTO>>> GetRightsFromCurrentUser(bool forceReload = false);

        Task<Result<List<AppRightPreviewDTO>>> GetRights();

        Task<Result<List<AppGroupDTO>>> GetUserGroups();

        Task<Result<List<AppUserMemberDTO>>> GetUserGroupAssignments();

        Task<Result<List<AppGroupRightAssignmentDTO>>> GetGroupRightAssignments();

        Task<Result<List<AppGroupDTO>>> SaveOrUpdateGroups(List<AppGroupDTO> groups);

        Task<Result> DeleteUserGroups(List<int> groupIds);

        Task<Result> DeleteUserToGroupAssignments(GroupUserAssignmentFilter filter);

        Task<Result> DeleteGroupToRightAssignment(GroupRightAssignmentFilter filter);

        void ResetCacheForGetRightsFromCurrentUser();
    }
}
