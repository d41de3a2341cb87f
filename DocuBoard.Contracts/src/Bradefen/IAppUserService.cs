/*
 * Declares asynchronous user and right-group operations: filtered user reads, saving a user,
 * listing groups and their rights, assigning users to groups and groups to rights, and creating a
 * group by name, each wrapped in a Result.
 */
using Bradefen.BusinessLogic.Administration.Rights;
using Bradefen.Data.WebServices.Administration;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAppUserService
    {
        Task<Result<List<AppUserDTO>>> GetFilteredListAppUserWithoutPasswordAsync(AppUserFilter filter);
        Task<Result<AppUserDTO>> SaveOrUpdateAppUserAsync(AppUserDTO appUser);
        /// <summary>
        /// Returns IList rather than List, unlike the other reads in this interface.
        /// </summary>
        Task<Result<IList<AppGroupDTO>>> GetGroups(GroupFilter filter);
        Task<Result<List<AppRightPreviewDTO>>> GetAppRightsFromGroup(int appGroupI3D);
        Task<Result> AssignAppUserToGroup(AssignAppUserToGroupRequest request);
        Task<Result> AssignGroupToRight(AssignGroupToRightRequest request);
        Task<Result<AppGroupDTO>> CreateRightGroup(string groupName);
        Task<Result<List<AppUserDTO>>> GetAllAppUsers();
    }
}
