/*
 * Wraps calls to the remote Bradefen web service that read and change rights, right groups,
 * user-to-group memberships and group-to-right assignments, and returns each outcome as a Result.
 * Every call builds a request that carries the current TicketManager.Ticket and goes through the
 * shared ConnectionGenericRestfulService instance. Only the current user's rights are cached.
 * GetRightsFromCurrentUser fills that cache after a successful call and uses a static semaphore so
 * one fetch runs at a time. ResetCacheForGetRightsFromCurrentUser clears the cache so the next
 * call fetches again.
 */
using System;
using RMM.Agent.Shared.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Interfaces.Administration.Right;
using TaldaLia.Bradefen.WebServices.Serialization;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DAL.Bradefen;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Bradefen;
using TaldaLia.Bradefen.WebServices.Connections;
using DocuBoard.BL.SysConfig;
using DocuBoard.BL.Extensions;
using DocuBoard.Logging;
using CoreHost=Bradefen.Host;
using System.Threading;

namespace DocuBoard.BL.Bradefen
{
    public class UserRightsService : IUserRightsService
    {
        /// <summary>
        /// Because this is static, one fetch of current-user rights runs at a time across all
        /// instances of this service, while the cache below belongs to each instance. The count
        /// starts at one and never goes above one.
        /// </summary>
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Holds the last successful current-user rights result. It is null until the first success
        /// and again after a reset.
        /// </summary>
        private CachedObject<Result<IList<AppRightPreviewDTO>>> AppRightPreviewDtos { get; set; }

        /// <summary>
        /// Returns the cached result when reloading isn't forced and the cache is still valid;
        /// otherwise it fetches from the service. Passing forceReload as true skips reading the
        /// cache, but a successful fetch still replaces it.
        /// </summary>
        public async Task<Result<IList<AppRightPreviewDTO>>> GetRightsFromCurrentUser(bool forceReload = false)
        {
            // Cancel if cache is being used:
            if (forceReload == false && AppRightPreviewDtos != null && AppRightPreviewDtos.IsValid())
            {
                return AppRightPreviewDtos.Object;
            }

            // A count of zero means another fetch holds the semaphore. Instead of waiting for it,
            // this call returns an error result at once, so the caller gets no rights data from
            // this attempt.
            if (_semaphore.CurrentCount == 0)
            {
                return Result.Error<IList<AppRightPreviewDTO>>(new DebugException(Exceptions.ExceptionSemaphoreIsInUse));
            }

            // Completes at once when the count is one. The Release in finally returns the slot
            // whether the call succeeds, fails or throws.
            await _semaphore.WaitAsync();
            try
            {
                var responseTask = ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetBrimevanRelevantRights(new CoreHost.Messages.Request()
                {
                    Ticket = TicketManager.Ticket
                }));

                // ToIListResult turns the service response into the IList-based Result that this
                // method returns and caches.
                var response = (await responseTask).ToIListResult();

                // Only successful responses are cached, so after a failure the next call goes to
                // the service again. For example, a configured lifetime of 300 seconds gives the
                // cache entry a TimeSpan of five minutes.
                if (response.IsSuccess)
                {
                    AppRightPreviewDtos = new CachedObject<Result<IList<AppRightPreviewDTO>>>(response, TimeSpan.FromSeconds(ConfigurationManager.Instance.DocuBoardConfiguration.RightCacheLifeTimeInSeconds));
                }
                return response;
            }
            catch (Exception e)
            {
                // Exceptions from the service call become error results rather than reaching the
                // caller; the semaphore is still released in finally.
                return Result.Error<IList<AppRightPreviewDTO>>(e);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Fetches every right known to the service, not only the current user's, and does not
        /// cache the result. Exceptions become error results.
        /// </summary>
        public async Task<Result<List<AppRightPreviewDTO>>> GetRights()
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                    c => c.GetAllRights(
                        new CoreHost.Messages.Request()
                        {
                            Ticket = TicketManager.Ticket
                        }));
                return response.ToResult<AppRightPreviewDTO>();
            }
            catch (Exception e)
            {
                return Result.Error<List<AppRightPreviewDTO>>(e);
            }
        }

        public async Task<Result<List<AppGroupDTO>>> GetUserGroups()      
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                    c => c.GetAllRightGroups(
                        new CoreHost.Messages.Request()
                        {
                            Ticket = TicketManager.Ticket
                        }));
                return response.ToResult<AppGroupDTO>();
            }
            catch (Exception e)
            {
                return Result.Error<List<AppGroupDTO>>(e);
            }
        }

        public async Task<Result<List<AppUserMemberDTO>>> GetUserGroupAssignments()
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                    c => c.GetAppUserToGroupAssignments(
                        new CoreHost.Messages.Request
                        {
                            Ticket = TicketManager.Ticket
                        }));
                return response.ToResult<AppUserMemberDTO>();
            }
            catch (Exception e)
            {
                return Result.Error<List<AppUserMemberDTO>>(e);
            }
        }

        /// <summary>
        /// Unlike the reads above, this method and the ones below do not catch exceptions, so a
        /// failing service call throws to the caller.
        /// </summary>
        public async Task<Result<List<AppGroupRightAssignmentDTO>>> GetGroupRightAssignments()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllGroupRightAssignments(
                new CoreHost.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }));
            return response.ToResult<AppGroupRightAssignmentDTO>();
        }

        /// <summary>
        /// Sends all groups in one call as an array and turns the service response into a list of
        /// groups.
        /// </summary>
        public async Task<Result<List<AppGroupDTO>>> SaveOrUpdateGroups(List<AppGroupDTO> groups)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.ModifyRightGroups(
                new CoreHost.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }, 
                    groups.ToArray()));
            return response.ToResult<AppGroupDTO>();
        }

        /// <summary>
        /// Passes the ids as one array. An empty list still makes a call, with an empty array.
        /// </summary>
        public async Task<Result> DeleteUserGroups(List<int> groupIds)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c =>
                c.DeleteRightGroups(new CoreHost.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }, groupIds.ToArray()));
            return response.ToResult();
        }

        /// <summary>
        /// The filter alone decides which memberships are removed; it is passed to the service
        /// unchanged.
        /// </summary>
        public async Task<Result> DeleteUserToGroupAssignments(GroupUserAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                c => c.RemoveMembersFromGroups(
                        new CoreHost.Messages.Request
                        {
                            Ticket = TicketManager.Ticket
                        },
                        filter));
            return response.ToResult();
        }

        /// <summary>
        /// Removes group-to-right assignments matching the filter and reduces the response to a
        /// plain Result without data.
        /// </summary>
        public async Task<Result> DeleteGroupToRightAssignment(GroupRightAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                c => c.RemoveRightAssignments(
                    new CoreHost.Messages.Request
                    {
                        Ticket = TicketManager.Ticket
                    },
                    filter));
            return response.ToResult();
        }

        /// <summary>
        /// Setting the cache to null makes the next GetRightsFromCurrentUser call fetch from the
        /// service. The semaphore is not touched, so a fetch already running can still store its
        /// result after this reset.
        /// </summary>
        public void ResetCacheForGetRightsFromCurrentUser()
        {
            AppRightPreviewDtos = null;
        }

    }
}
