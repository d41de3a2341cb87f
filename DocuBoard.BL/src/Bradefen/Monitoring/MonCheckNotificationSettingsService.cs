/*
 * Passes monitoring notification configuration between callers and the remote web service. The
 * configuration covers check notification settings, customer and helpdesk employee assignments,
 * email settings and recipients, activity feed assignments, mobile push settings, assigned devices
 * and phone push tokens. Every method follows one path: it wraps the filter or list in a Request
 * stamped with the current TicketManager.Ticket, sends it through the shared
 * ConnectionGenericRestfulService singleton, and turns the reply into a Result. The class keeps no
 * state of its own, so calls need no order and each stands alone. Changes made through the service
 * show up only in later Get calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.MonApplicationPackageHistoryElement;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using DocuBoard.Contracts.Bradefen.Monitoring;
using Bradefen.Interfaces.Monitoring;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.BL.Bradefen.Monitoring;

/// <summary>
/// The service holds no fields. Its only shared dependencies are the static TicketManager.Ticket
/// and ConnectionGenericRestfulService.Instance, so one instance can serve any number of calls. A
/// change to how requests are authenticated or sent has to be made in every method, because each
/// one repeats the same request, check and wrap steps.
/// </summary>
public class MonCheckNotificationSettingsService : IMonCheckNotificationSettingsService
{
    /// <summary>
    /// Reads check notification settings matching the filter. The filter goes to the service
    /// unchanged, with no null or content check here, so the service decides what an empty filter
    /// returns.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationSettingDTO>>> GetNotificationSettings(MonCheckNotificationSettingsFilter filter)
    {
        var res = new Result<List<MonCheckNotificationSettingDTO>>();
        // The ticket is read inside the lambda, so the request carries whatever
        // TicketManager.Ticket holds when CallAsync invokes the builder, not a value captured
        // earlier.
        var monCheckNotificationSettingResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        // The error check comes before ResponseData is read, so a failed call never reaches the
        // caller as data.
        if (monCheckNotificationSettingResponse.HasErrors)
        {
            // Only the first entry of Errors, turned into text by ToString, goes into the Result.
            // Any further errors in the response are dropped at this point.
            return res.Error(monCheckNotificationSettingResponse.Errors.First().ToString());
        }

        // On success, ResponseData is handed over as the payload without filtering or copying
        // here, so the caller gets whatever list the service sent back.
        return res.Succeed(monCheckNotificationSettingResponse.ResponseData);
    }

    /// <summary>
    /// Sends the whole list in one request, so the service receives the batch together. The
    /// returned list comes from the service's reply, not from listToSave.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationSettingDTO>>> SaveOrUpdateNotificationSettings(List<MonCheckNotificationSettingDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationSettingDTO>>();
        // listToSave is passed as is. An empty or null list is not short-circuited here and still
        // costs a round trip.
        var saveNotificationSettingsResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveNotificationSettingsResponse.HasErrors)
        {
            return res.Error(saveNotificationSettingsResponse.Errors.First().ToString());
        }

        // The saved settings returned here come from the service's response.
        return res.Succeed(saveNotificationSettingsResponse.ResponseData);
    }

    /// <summary>
    /// Deletes the settings that match the filter and returns the list of integers the service
    /// reports. The filter alone decides which rows are hit, so a broad filter reaches every
    /// matching setting.
    /// </summary>
    public async Task<Result<List<int>>> DeleteNotificationSettings(MonCheckNotificationSettingsFilter filter)
    {
        var res = new Result<List<int>>();
        // The same filter type is used for reading and deleting, so passing a filter to
        // GetNotificationSettings first shows exactly what this call would target.
        var deleteNotificationSettingsResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteNotificationSettingsResponse.HasErrors)
        {
            return res.Error(deleteNotificationSettingsResponse.Errors.First().ToString());
        }

        // The integer list is forwarded unchanged from ResponseData.
        return res.Succeed(deleteNotificationSettingsResponse.ResponseData);
    }

    /// <summary>
    /// Reads the customer assignments of check notification settings. It follows the same request,
    /// check and wrap path as GetNotificationSettings, with its own filter and DTO types.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>> GetMonCheckNotificationSettingsCustomerAssignments(
        MonCheckNotificationSettingsCustomerAssignmentsFilter filter)
    {
        var res = new Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>();
        // The service call name matches this method's name one to one, which makes the endpoint
        // easy to trace.
        var monCheckNotificationSettingsCustomerAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationSettingsCustomerAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationSettingsCustomerAssignmentsResponse.HasErrors) return res.Error(monCheckNotificationSettingsCustomerAssignmentsResponse.Errors.First().ToString());

        return res.Succeed(monCheckNotificationSettingsCustomerAssignmentsResponse.ResponseData);
    }

    /// <summary>
    /// Saves or updates customer assignments in one batch request. The returned DTOs come from the
    /// service reply and may differ from the ones sent.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>> SaveOrUpdateMonCheckNotificationSettingsCustomerAssignments(
        List<MonCheckNotificationSettingCustomerAssignmentDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>();
        var saveMonCheckNotificationSettingsCustomerAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationSettingsCustomerAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationSettingsCustomerAssignmentsResponse.HasErrors) return res.Error(saveMonCheckNotificationSettingsCustomerAssignmentsResponse.Errors.First().ToString());

        return res.Succeed(saveMonCheckNotificationSettingsCustomerAssignmentsResponse.ResponseData);
    }

    /// <summary>
    /// Removes customer assignments matching the filter and returns the integer list from the
    /// service.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMonCheckNotificationSettingsCustomerAssignments(
        MonCheckNotificationSettingsCustomerAssignmentsFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationSettingsCustomerAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationSettingsCustomerAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationSettingsCustomerAssignmentsResponse.HasErrors)
        {
            return res.Error(deleteMonCheckNotificationSettingsCustomerAssignmentsResponse.Errors.First().ToString());
        }

        return res.Succeed(deleteMonCheckNotificationSettingsCustomerAssignmentsResponse.ResponseData);
    }

    #region ******************************MonCheckNotificationHelpdeskSettings******************************

    /// <summary>
    /// Reads helpdesk settings for check notifications using
    /// MonCheckNotificationHelpdeskSettingsFilter. Errors are reduced to the first message, as in
    /// every method here.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationHelpdeskSettingDTO>>> GetMonCheckNotificationHelpdeskSettings(
        MonCheckNotificationHelpdeskSettingsFilter filter)
    {
        var res = new Result<List<MonCheckNotificationHelpdeskSettingDTO>>();
        var monCheckNotificationHelpdeskSettingsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationHelpdeskSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationHelpdeskSettingsResponse.HasErrors) return res.Error(monCheckNotificationHelpdeskSettingsResponse.Errors.First().ToString());

        return res.Succeed(monCheckNotificationHelpdeskSettingsResponse.ResponseData);
    }
    /// <summary>
    /// Batch save or update of helpdesk settings. The list travels in a single request, so the
    /// service gets all items in one call.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationHelpdeskSettingDTO>>> SaveOrUpdateMonCheckNotificationHelpdeskSettings(
        List<MonCheckNotificationHelpdeskSettingDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationHelpdeskSettingDTO>>();
        var saveMonCheckNotificationHelpdeskSettingsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationHelpdeskSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationHelpdeskSettingsResponse.HasErrors) return res.Error(saveMonCheckNotificationHelpdeskSettingsResponse.Errors.First().ToString());

        return res.Succeed(saveMonCheckNotificationHelpdeskSettingsResponse.ResponseData);
    }
    /// <summary>
    /// Deletes helpdesk settings matching the filter and forwards the integer list the service
    /// returns.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMonCheckNotificationHelpdeskSettings(
        MonCheckNotificationHelpdeskSettingsFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationHelpdeskSettingsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationHelpdeskSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationHelpdeskSettingsResponse.HasErrors)
        {
            return res.Error(deleteMonCheckNotificationHelpdeskSettingsResponse.Errors.First().ToString());
        }

        return res.Succeed(deleteMonCheckNotificationHelpdeskSettingsResponse.ResponseData);
    }

    /// <summary>
    /// Reads employee assignments for helpdesk settings. It takes
    /// MonCheckNotificationHelpdeskEmployeeAssignmentsFilter, which the delete method below also
    /// uses.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>> GetMonCheckNotificationHelpdeskSettingsEmployeeAssignments(
        MonCheckNotificationHelpdeskEmployeeAssignmentsFilter filter)
    {
        var res = new Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>();
        var monCheckNotificationHelpdeskEmployeeAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationHelpdeskEmployeeAssignmentsResponse.HasErrors) return res.Error(monCheckNotificationHelpdeskEmployeeAssignmentsResponse.Errors.First().ToString());

        return res.Succeed(monCheckNotificationHelpdeskEmployeeAssignmentsResponse.ResponseData);
    }

    /// <summary>
    /// Saves or updates helpdesk employee assignments in one request and returns the service's view
    /// of them.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>> SaveOrUpdateMonCheckNotificationHelpdeskSettingsEmployeeAssignments(
        List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>();
        var saveMonCheckNotificationHelpdeskEmployeeAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.HasErrors) return res.Error(saveMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.Errors.First().ToString());

        return res.Succeed(saveMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.ResponseData);
    }

    /// <summary>
    /// Deletes helpdesk employee assignments matched by the filter. The result carries the integer
    /// list from the service.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMonCheckNotificationHelpdeskSettingsEmployeeAssignments(
        MonCheckNotificationHelpdeskEmployeeAssignmentsFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationHelpdeskEmployeeAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationHelpdeskSettingsEmployeeAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.HasErrors)
        {
            return res.Error(deleteMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.Errors.First().ToString());
        }

        return res.Succeed(deleteMonCheckNotificationHelpdeskEmployeeAssignmentsResponse.ResponseData);
    }

    #endregion

    #region ******************************MonCheckNotificationEmail******************************

    /// <summary>
    /// Reads email notification settings matching MonCheckNotificationEmailSettingFilter. The
    /// filter goes through SetReqObject without being checked here.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationEmailSettingDTO>>> GetMonCheckNotificationEmailSettings(MonCheckNotificationEmailSettingFilter filter)
    {
        var res = new Result<List<MonCheckNotificationEmailSettingDTO>>();
        var monCheckNotificationEmailSettingResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationEmailSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationEmailSettingResponse.HasErrors) return res.Error(monCheckNotificationEmailSettingResponse.Errors.First().ToString());

        return res.Succeed(monCheckNotificationEmailSettingResponse.ResponseData);
    }

    /// <summary>
    /// Batch save or update of email settings. The result wraps what the service returns, not the
    /// input list.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationEmailSettingDTO>>> SaveOrUpdateMonCheckNotificationEmailSettings(List<MonCheckNotificationEmailSettingDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationEmailSettingDTO>>();
        var saveMonCheckNotificationEmailSettingResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationEmailSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationEmailSettingResponse.HasErrors) return res.Error(saveMonCheckNotificationEmailSettingResponse.Errors.First().ToString());

        return res.Succeed(saveMonCheckNotificationEmailSettingResponse.ResponseData);
    }

    /// <summary>
    /// Deletes email settings selected by the filter and returns the service's integer list.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMonCheckNotificationEmailSettings(MonCheckNotificationEmailSettingFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationEmailSettingsResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationEmailSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationEmailSettingsResponse.HasErrors) return res.Error(deleteMonCheckNotificationEmailSettingsResponse.Errors.First().ToString());

        return res.Succeed(deleteMonCheckNotificationEmailSettingsResponse.ResponseData);
    }

    /// <summary>
    /// Reads email recipients. The local variable below holds the reply of
    /// GetMonCheckNotificationEmailRecipients, so its payload is recipient DTOs.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationEmailRecipientDTO>>> GetMonCheckNotificationEmailRecipients(MonCheckNotificationEmailRecipientFilter filter)
    {
        var res = new Result<List<MonCheckNotificationEmailRecipientDTO>>();
        var monCheckNotificationEmailSettingResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationEmailRecipients(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationEmailSettingResponse.HasErrors) return res.Error(monCheckNotificationEmailSettingResponse.Errors.First().ToString());

        return res.Succeed(monCheckNotificationEmailSettingResponse.ResponseData);
    }

    /// <summary>
    /// Saves or updates email recipients as one batch and returns the recipients from the service
    /// response.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationEmailRecipientDTO>>> SaveOrUpdateMonCheckNotificationEmailRecipients(List<MonCheckNotificationEmailRecipientDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationEmailRecipientDTO>>();
        var saveMonCheckNotificationEmailRecipientDTOResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationEmailRecipients(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationEmailRecipientDTOResponse.HasErrors) return res.Error(saveMonCheckNotificationEmailRecipientDTOResponse.Errors.First().ToString());

        return res.Succeed(saveMonCheckNotificationEmailRecipientDTOResponse.ResponseData);
    }

    /// <summary>
    /// Deletes email recipients matching MonCheckNotificationEmailRecipientFilter, the same filter
    /// type used to read them, and forwards the integer list.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMonCheckNotificationEmailRecipients(MonCheckNotificationEmailRecipientFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationEmailRecipientsResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationEmailRecipients(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationEmailRecipientsResponse.HasErrors) return res.Error(deleteMonCheckNotificationEmailRecipientsResponse.Errors.First().ToString());

        return res.Succeed(deleteMonCheckNotificationEmailRecipientsResponse.ResponseData);
    }

    #endregion MonCheckNotificationEmail

    #region ******************************MonActivityFeedSettings******************************

    /// <summary>
    /// Reads activity feed notification customer assignments by filter. Unlike the check
    /// notification methods, this group's service calls carry no MonCheckNotification prefix.
    /// </summary>
    public async Task<Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>> GetMonActivityFeedNotificationAssignmentByFilter(
        MonActivityFeedNotificationSettingCustomerAssignmentFilter filter)
    {
        var res = new Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>();
        var monActivityFeedNotificationSettingCustomerAssignmentResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonActivityFeedNotificationAssignmentByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monActivityFeedNotificationSettingCustomerAssignmentResponse.HasErrors) return res.Error(monActivityFeedNotificationSettingCustomerAssignmentResponse.Errors.First().ToString());

        return res.Succeed(monActivityFeedNotificationSettingCustomerAssignmentResponse.ResponseData);
    }

    /// <summary>
    /// Batch save or update of activity feed customer assignments. The returned list is taken from
    /// ResponseData.
    /// </summary>
    public async Task<Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>> SaveOrUpdateMonActivityFeedNotificationAssignments(
        List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> listToSave)
    {
        var res = new Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>();
        var monActivityFeedNotificationSettingCustomerAssignment =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonActivityFeedNotificationAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (monActivityFeedNotificationSettingCustomerAssignment.HasErrors) return res.Error(monActivityFeedNotificationSettingCustomerAssignment.Errors.First().ToString());

        return res.Succeed(monActivityFeedNotificationSettingCustomerAssignment.ResponseData);
    }

    /// <summary>
    /// This delete returns the non-generic Result, so the caller learns only whether an error was
    /// reported, not what was removed.
    /// </summary>
    public async Task<Result> DeleteMonActivityFeedNotificationAssignments(MonActivityFeedNotificationSettingCustomerAssignmentFilter filter)
    {
        var res = new Result();
        var deleteMonActivityFeedNotificationAssignmentsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonActivityFeedNotificationAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        // Only HasErrors and the first error are read from the response. No data from it reaches
        // the caller.
        if (deleteMonActivityFeedNotificationAssignmentsResponse.HasErrors) return res.Error(deleteMonActivityFeedNotificationAssignmentsResponse.Errors.First().ToString());

        // On success, the Result built at the top of the method is returned without calling
        // Succeed. The caller sees whatever state new Result() starts in.
        return res;
    }

    #endregion MonActivityFeedSettings

    #region ******************************MobilePushSettings******************************

    /// <summary>
    /// Reads mobile push notification settings. The method name drops the MonCheck prefix, but the
    /// service call it makes still carries it.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationMobilePushSettingDTO>>> GetNotificationMobilePushSettings(MonCheckNotificationMobilePushSettingsFilter filter)
    {
        var res = new Result<List<MonCheckNotificationMobilePushSettingDTO>>();
        var monCheckNotificationMobilePushSettingResponse = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationMobilePushSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationMobilePushSettingResponse.HasErrors)
        {
            return res.Error(monCheckNotificationMobilePushSettingResponse.Errors.First().ToString());
        }

        return res.Succeed(monCheckNotificationMobilePushSettingResponse.ResponseData);
    }

    /// <summary>
    /// Saves or updates mobile push settings in one request and returns the service's resulting
    /// list.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationMobilePushSettingDTO>>> SaveOrUpdateNotificationMobilePushSettings(List<MonCheckNotificationMobilePushSettingDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationMobilePushSettingDTO>>();
        var saveMonCheckNotificationMobilePushSettingResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonCheckNotificationMobilePushSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationMobilePushSettingResponse.HasErrors)
        {
            return res.Error(saveMonCheckNotificationMobilePushSettingResponse.Errors.First().ToString());
        }

        return res.Succeed(saveMonCheckNotificationMobilePushSettingResponse.ResponseData);
    }

    /// <summary>
    /// Deletes mobile push settings matched by the filter and returns the integer list from the
    /// service.
    /// </summary>
    public async Task<Result<List<int>>> DeleteNotificationMobilePushSettings(MonCheckNotificationMobilePushSettingsFilter filter)
    {
        var res = new Result<List<int>>();
        var deleteMonCheckNotificationMobilePushSettingsResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMonCheckNotificationMobilePushSettings(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationMobilePushSettingsResponse.HasErrors)
        {
            return res.Error(deleteMonCheckNotificationMobilePushSettingsResponse.Errors.First().ToString());
        }

        return res.Succeed(deleteMonCheckNotificationMobilePushSettingsResponse.ResponseData);
    }

    /// <summary>
    /// Reads the devices assigned to mobile push settings. Here the service call keeps the full
    /// MonCheckNotification prefix.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>> GetMobilePushSettingAssignedDevices(MonCheckNotificationMobilePushSettingAssignedDevicesFilter filter)
    {
        var res = new Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>();
        var monCheckNotificationMobilePushSettingAssignedDevicesResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCheckNotificationMobilePushSettingAssignedDevices(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (monCheckNotificationMobilePushSettingAssignedDevicesResponse.HasErrors)
        {
            return res.Error(monCheckNotificationMobilePushSettingAssignedDevicesResponse.Errors.First().ToString());
        }

        return res.Succeed(monCheckNotificationMobilePushSettingAssignedDevicesResponse.ResponseData);
    }

    /// <summary>
    /// Saves or updates device assignments as one batch. The result holds the DTOs from the service
    /// reply.
    /// </summary>
    public async Task<Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>> SaveOrUpdateMobilePushSettingAssignedDevices(
        List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO> listToSave)
    {
        var res = new Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>();
        // This service call is named SaveOrUpdateMobilePushSettingAssignedDevices without the
        // MonCheckNotification prefix, unlike the Get call above. Tracing the endpoint by the read
        // method's name will therefore not find it.
        var saveMonCheckNotificationMobilePushSettingAssignedDeviceResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMobilePushSettingAssignedDevices(new Request { Ticket = TicketManager.Ticket }.SetReqObject(listToSave)));

        if (saveMonCheckNotificationMobilePushSettingAssignedDeviceResponse.HasErrors)
        {
            return res.Error(saveMonCheckNotificationMobilePushSettingAssignedDeviceResponse.Errors.First().ToString());
        }

        return res.Succeed(saveMonCheckNotificationMobilePushSettingAssignedDeviceResponse.ResponseData);
    }

    /// <summary>
    /// Deletes device assignments selected by
    /// MonCheckNotificationMobilePushSettingAssignedDevicesFilter and forwards the integer list.
    /// </summary>
    public async Task<Result<List<int>>> DeleteMobilePushSettingAssignedDevices(MonCheckNotificationMobilePushSettingAssignedDevicesFilter filter)
    {
        var res = new Result<List<int>>();
        // As with the save, this delete calls DeleteMobilePushSettingAssignedDevices without the
        // MonCheckNotification prefix.
        var deleteMonCheckNotificationMobilePushSettingAssignedDeviceResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteMobilePushSettingAssignedDevices(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (deleteMonCheckNotificationMobilePushSettingAssignedDeviceResponse.HasErrors)
        {
            return res.Error(deleteMonCheckNotificationMobilePushSettingAssignedDeviceResponse.Errors.First().ToString());
        }

        return res.Succeed(deleteMonCheckNotificationMobilePushSettingAssignedDeviceResponse.ResponseData);
    }

    /// <summary>
    /// Phone push tokens are read with ZenvirixMobilePhonePushNotificationTokensFilter; this class
    /// offers only get and save-or-update for them.
    /// </summary>
    public async Task<Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>> GetZenvirixMobilePhonePushNotificationTokens(ZenvirixMobilePhonePushNotificationTokensFilter filter)
    {
        // Follows the same request, error check and wrap path as the settings methods. Tokens are
        // returned exactly as the service sends them.
        var res = new Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>();
        var zenvirixMobilePhonePushNotificationTokensResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetZenvirixMobilePhonePushNotificationTokens(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

        if (zenvirixMobilePhonePushNotificationTokensResponse.HasErrors)
        {
            return res.Error(zenvirixMobilePhonePushNotificationTokensResponse.Errors.First().ToString());
        }

        return res.Succeed(zenvirixMobilePhonePushNotificationTokensResponse.ResponseData);
    }

    /// <summary>
    /// The parameter is named tokens rather than listToSave, but it travels the same way: one
    /// request carrying the whole list.
    /// </summary>
    public async Task<Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>> SaveOrUpdateZenvirixMobilePhonePushNotificationTokens(
        List<ZenvirixMobilePhonePushNotificationTokenDTO> tokens)
    {
        var res = new Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>();
        // The response's ResponseData becomes the token list in the result. If the call fails,
        // only the first error message is kept.
        var zenvirixMobilePhonePushNotificationTokenResponse =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateZenvirixMobilePhonePushNotificationTokens(new Request { Ticket = TicketManager.Ticket }.SetReqObject(tokens)));

        if (zenvirixMobilePhonePushNotificationTokenResponse.HasErrors)
        {
            return res.Error(zenvirixMobilePhonePushNotificationTokenResponse.Errors.First().ToString());
        }

        return res.Succeed(zenvirixMobilePhonePushNotificationTokenResponse.ResponseData);
    }

    #endregion MobilePushSettings
}
