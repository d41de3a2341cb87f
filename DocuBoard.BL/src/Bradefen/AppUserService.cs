/*
 * Wraps calls to the Bradefen web service for app users, groups and rights, and turns each service
 * response into a Result. Every method goes through the shared singleton
 * ConnectionGenericRestfulService.Instance. Most methods wrap their argument in a Request that
 * carries the current TicketManager.Ticket. Responses typed by their element type are collected
 * into a list result with ToResult. Responses whose payload is one value use ToSingleResult
 * instead.
 */
namespace DocuBoard.BL.Bradefen;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using global::Bradefen.BusinessLogic.Administration.Rights;
using global::Bradefen.Data.WebServices.Administration;

public class AppUserService: IAppUserService
{
    private readonly IUserRightsService _userRightsService;

    public AppUserService(IUserRightsService userRightsService) { 
        _userRightsService = userRightsService;
    }

    /// <summary>
    /// The filter is sent together with the current ticket. The response is typed by element, so
    /// ToResult gathers the returned users into a list result.
    /// </summary>
    public async Task<Result<List<AppUserDTO>>> GetFilteredListAppUserWithoutPasswordAsync(AppUserFilter filter)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.
               CallAsync<global::Bradefen.Host.Messages.Response<AppUserDTO>>(
                s => s.GetFilteredListAppUserWithoutPassword(new global::Bradefen.Host.Messages.Request<AppUserFilter>(filter) { Ticket = TicketManager.Ticket }));

        Result<List<AppUserDTO>> users = response.ToResult();

        return users;
    }

    /// <summary>
    /// One service call covers both adding and updating a user. ToSingleResult turns the response
    /// into a result for the single user that comes back.
    /// </summary>
    public async Task<Result<AppUserDTO>> SaveOrUpdateAppUserAsync(AppUserDTO appUser)
    {
        global::Bradefen.Host.Messages.Response<AppUserDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<global::Bradefen.Host.Messages.Response<AppUserDTO>>(service => service.AddOrUpdateAppUser(new global::Bradefen.Host.Messages.Request<AppUserDTO>(appUser) { Ticket = TicketManager.Ticket }));

        return response.ToSingleResult();
    }
    
    /// <summary>
    /// Here the response payload is the whole group list itself, so ToSingleResult is used instead
    /// of ToResult, and it yields a Result of IList directly.
    /// </summary>
    public async Task<Result<IList<AppGroupDTO>>> GetGroups(GroupFilter filter) 
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<global::Bradefen.Host.Messages.Response<IList<AppGroupDTO>>>(
            s => s.GetGroups(new global::Bradefen.Host.Messages.Request<GroupFilter>(filter) { Ticket = TicketManager.Ticket }));

        return response.ToSingleResult();
    }
    
    /// <summary>
    /// The group id is sent as a Request of int. The rights come back typed by element and are
    /// collected into a list with ToResult.
    /// </summary>
    public async Task<Result<List<AppRightPreviewDTO>>> GetAppRightsFromGroup(int appGroupI3D)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<global::Bradefen.Host.Messages.Response<AppRightPreviewDTO>>(
            s => s.GetAppRightsFromGroup(new global::Bradefen.Host.Messages.Request<int>(appGroupI3D) { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }

    /// <summary>
    /// The caller's request object is passed to the service unchanged, so no ticket is attached
    /// here as it is in the calls that build their own Request. The untyped Response becomes a
    /// plain Result.
    /// </summary>
    public async Task<Result> AssignAppUserToGroup(AssignAppUserToGroupRequest request) {

        var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                    .CallAsync<global::Bradefen.Host.Messages.Response>(s => s.AssignAppUserToGroup(request));

        return response.ToResult();
    }

    /// <summary>
    /// Like AssignAppUserToGroup, the request is passed through as given, and only success or
    /// failure comes back.
    /// </summary>
    public async Task<Result> AssignGroupToRight(AssignGroupToRightRequest request) {

        var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                    .CallAsync<global::Bradefen.Host.Messages.Response>(s => s.AssignGroupToRight(request));

        return response.ToResult();
    }

    /// <summary>
    /// Only Name is set on the new AppGroupDTO. The created group comes back as the single result.
    /// </summary>
    public async Task<Result<AppGroupDTO>> CreateRightGroup(string groupName) 
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.
                CallAsync<global::Bradefen.Host.Messages.Response<AppGroupDTO>>(
                m => m.CreateGroup(new global::Bradefen.Host.Messages.Request<AppGroupDTO>(new AppGroupDTO{
                    Name = groupName
                }) { Ticket = TicketManager.Ticket }));

        return response.ToSingleResult();
    }

    /// <summary>
    /// There is no filter, so an empty Request carries just the ticket.
    /// </summary>
    public async Task<Result<List<AppUserDTO>>> GetAllAppUsers()
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.
                CallAsync<global::Bradefen.Host.Messages.Response<AppUserDTO>>(
                s => s.GetAllAppUsers(new global::Bradefen.Host.Messages.Request() { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }
}
