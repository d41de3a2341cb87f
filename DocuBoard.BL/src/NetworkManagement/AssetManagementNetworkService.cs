/*
 * Gives the business layer async read, save-or-update and delete operations for VLANs, VLAN IPs,
 * switches, network devices, public networks and public network IPs, all carried out by the
 * Bradefen web service. Every method wraps its argument in a Request<T> stamped with
 * TicketManager.Ticket and awaits CallAsync on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. The class keeps no fields,
 * so that connection singleton and the current ticket are the only state the methods share. No
 * method needs another to run first, and the reply is always turned into a Result so callers
 * branch on success instead of reading raw responses.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.NetworkManagement
{
    /// <summary>
    /// Each method wraps one web service call and maps the response the same way. A null
    /// response becomes a failure with Result.UNKNOWN_ERROR. A successful response becomes a
    /// success carrying its DataSet. Any other response becomes a failure whose message
    /// ResultHelper.GetMessage derives from the response's MessageCode. Exceptions thrown by the
    /// request are not caught here, so they reach the caller rather than turning into a failed
    /// Result.
    /// </summary>
    public class AssetManagementNetworkService : IAssetManagementNetworkService
    {
        #region VLANS

        /// <summary>
        /// Reads VLAN records matching filter. Service errors come back as a failed Result rather
        /// than an exception.
        /// </summary>
        public async Task<Result<List<AssetManagementVLanDTO>>> GetVLansByFilter(AssetManagementVLanFilter filter)
        {
            // The lambda picks which service operation CallAsync runs. TicketManager.Ticket is
            // read while the request object is built, so the ticket sent is whatever value it
            // holds at the moment of this call, not one captured earlier.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVLansByFilter(new Request<AssetManagementVLanFilter>(filter) { Ticket = TicketManager.Ticket }));

            // This check must stay ahead of the IsSuccess read. Without it, a missing response
            // would throw NullReferenceException instead of returning a failure.
            if (response == null)
                return Result<List<AssetManagementVLanDTO>>.Fail(Result.UNKNOWN_ERROR);

            // DataSet is not checked for null, so a successful response with no data still yields
            // a success result.
            return response.IsSuccess
                ? Result<List<AssetManagementVLanDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementVLanDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Saves or updates the given VLAN records and returns whatever DataSet the service sends
        /// back.
        /// </summary>
        public async Task<Result<List<AssetManagementVLanDTO>>> SaveOrUpdateVLans(List<AssetManagementVLanDTO> listToSave)
        {
            // The list is handed on without a null or empty check, so the request alone decides
            // what an empty or null list does.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateVLans(new Request<List<AssetManagementVLanDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            // A null reply has no MessageCode to look up, so the generic Result.UNKNOWN_ERROR text
            // stands in for the reason here and in the other methods.
            if (response == null)
                return Result<List<AssetManagementVLanDTO>>.Fail(Result.UNKNOWN_ERROR);

            // The result carries the response's DataSet, not listToSave.
            return response.IsSuccess
                ? Result<List<AssetManagementVLanDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementVLanDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes the VLAN records selected by filter.
        /// </summary>
        public async Task<Result> DeleteVLansByFilter(AssetManagementVLanFilter filter)
        {
            // The filter is the only argument passed for a delete, and nothing here validates or
            // narrows it before the request is sent.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteVLansByFilter(new Request<AssetManagementVLanFilter>(filter) { Ticket = TicketManager.Ticket }));

            // Deletes return the non-generic Result, so both the null case and the success case
            // carry no payload for the caller to read.
            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            // Deletes carry no data back. The caller gets either a plain success or the failure
            // message for the returned MessageCode.
            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion

        #region VLAN IP

        /// <summary>
        /// Reads VLAN IP records; null and failure handling match GetVLansByFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementVLanIPDTO>>> GetVLanIpsByFilter(AssetManagementVLanIPFilter filter)
        {
            // The type argument of Request is written out and matches the filter parameter type. A
            // change to one of these types needs the matching change in this request line.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVLanIpsByFilter(new Request<AssetManagementVLanIPFilter>(filter) { Ticket = TicketManager.Ticket }));

            // This check runs before IsSuccess is read, as in the VLAN read, so a null reply
            // becomes a failed Result and not a NullReferenceException.
            if (response == null)
                return Result<List<AssetManagementVLanIPDTO>>.Fail(Result.UNKNOWN_ERROR);

            // Only the text from ResultHelper.GetMessage is passed to Fail. The raw MessageCode is
            // not handed on, so callers of this method can act on the message but not on the code.
            return response.IsSuccess
                ? Result<List<AssetManagementVLanIPDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementVLanIPDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Sends the VLAN IP records to be saved or updated. On success the Result holds the
        /// service's DataSet, not the list that was passed in, so any values the service assigns
        /// arrive through the returned list.
        /// </summary>
        public async Task<Result<List<AssetManagementVLanIPDTO>>> SaveOrUpdateVLanIps(List<AssetManagementVLanIPDTO> listToSave)
        {
            // listToSave goes out without a null or empty check, so the service alone decides what
            // an empty list means.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateVLanIps(new Request<List<AssetManagementVLanIPDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            // A null reply gives the same UNKNOWN_ERROR failure as the reads, even though the save
            // may or may not have been applied on the service side.
            if (response == null)
                return Result<List<AssetManagementVLanIPDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementVLanIPDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementVLanIPDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes the VLAN IP records matched by filter and reports only success or the failure
        /// message. No count of removed records comes back.
        /// </summary>
        public async Task<Result> DeleteVLanIpsByFilter(AssetManagementVLanIPFilter filter)
        {
            // The filter alone selects what gets deleted. It is forwarded unchanged, so its
            // contents set the scope of the delete.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteVLanIpsByFilter(new Request<AssetManagementVLanIPFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            // For example, a reply with IsSuccess true gives Result.AsSuccess(), and a reply with
            // IsSuccess false gives Result.Fail with the text that GetMessage returns for its
            // MessageCode.
            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion

        #region SWITCH

        /// <summary>
        /// Reads switch records; null and failure handling match GetVLansByFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementSwitchDTO>>> GetSwitchesByFilter(AssetManagementSwitchFilter filter)
        {
            // Same request shape as the other reads, with AssetManagementSwitchFilter wrapped in
            // its Request together with the current ticket.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSwitchesByFilter(new Request<AssetManagementSwitchFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementSwitchDTO>>.Fail(Result.UNKNOWN_ERROR);

            // A successful reply whose DataSet is null still becomes a success here, so callers
            // should not treat success as a guarantee of a non-null list.
            return response.IsSuccess
                ? Result<List<AssetManagementSwitchDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementSwitchDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Despite its name, this method takes a list of switch records, not a filter. It saves or
        /// updates them and returns the DataSet the service sends back on success.
        /// </summary>
        public async Task<Result<List<AssetManagementSwitchDTO>>> SaveOrUpdateSwitchesByFilter(List<AssetManagementSwitchDTO> listToSave)
        {
            // The operation called on the service has the same name as this method, so a rename on
            // either side has to stay in step.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateSwitchesByFilter(new Request<List<AssetManagementSwitchDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementSwitchDTO>>.Fail(Result.UNKNOWN_ERROR);

            // The returned list comes from the reply, so records the caller sent may come back
            // changed or in another order.
            return response.IsSuccess
                ? Result<List<AssetManagementSwitchDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementSwitchDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes the switch records matched by filter. The Result carries only success or a
        /// failure message.
        /// </summary>
        public async Task<Result> DeleteSwitchesByFilter(AssetManagementSwitchFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteSwitchesByFilter(new Request<AssetManagementSwitchFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            // The failure message comes from the reply's MessageCode, and the null-reply case
            // above uses UNKNOWN_ERROR instead.
            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion

        #region Network device

        /// <summary>
        /// Reads network device records; null and failure handling match GetVLansByFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkDeviceDTO>>> GetNetworkDevicesByFilter(AssetManagementNetworkDeviceFilter filter)
        {
            // Reads network device records. The filter and the current ticket go in one Request,
            // and the DataSet becomes the Result value on success.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetNetworkDevicesByFilter(new Request<AssetManagementNetworkDeviceFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementNetworkDeviceDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementNetworkDeviceDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementNetworkDeviceDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Takes a list of network device records even though the name ends in ByFilter. Saves or
        /// updates them and returns the service's DataSet on success.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkDeviceDTO>>> SaveOrUpdateNetworkDevicesByFilter(List<AssetManagementNetworkDeviceDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateNetworkDevicesByFilter(new Request<List<AssetManagementNetworkDeviceDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            // This null check must stay ahead of the IsSuccess read for the same reason as in the
            // reads.
            if (response == null)
                return Result<List<AssetManagementNetworkDeviceDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementNetworkDeviceDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementNetworkDeviceDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes the network device records the filter selects and returns a Result with no data.
        /// </summary>
        public async Task<Result> DeleteNetworkDevicesByFilter(AssetManagementNetworkDeviceFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteNetworkDevicesByFilter(new Request<AssetManagementNetworkDeviceFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            // AsSuccess takes no argument here, so anything the reply holds beyond IsSuccess and
            // MessageCode is not read.
            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion

        #region PUBLIC

        /// <summary>
        /// Reads public network records; null and failure handling match GetVLansByFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementPublicNetworkDTO>>> GetPublicNetworksByFilter(AssetManagementPublicNetworkFilter filter)
        {
            // Reads public network records in the same way as the other reads: the filter is
            // wrapped with the ticket and the reply's DataSet is returned on success.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetPublicNetworksByFilter(new Request<AssetManagementPublicNetworkFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementPublicNetworkDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementPublicNetworkDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementPublicNetworkDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Saves or updates the given public network records. Like the other save methods, it
        /// returns the service's DataSet, not listToSave, on success.
        /// </summary>
        public async Task<Result<List<AssetManagementPublicNetworkDTO>>> SaveOrUpdatePublicNetworksByFilter(List<AssetManagementPublicNetworkDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdatePublicNetworksByFilter(new Request<List<AssetManagementPublicNetworkDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            // When the reply is null, the failure does not tell whether the records were stored,
            // so a caller retrying the save should allow for that.
            if (response == null)
                return Result<List<AssetManagementPublicNetworkDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementPublicNetworkDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementPublicNetworkDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes public network records selected by filter, and the caller gets only a success or
        /// failure Result.
        /// </summary>
        public async Task<Result> DeletePublicNetworksByFilter(AssetManagementPublicNetworkFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeletePublicNetworksByFilter(new Request<AssetManagementPublicNetworkFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion

        #region PUBLIC IP

        /// <summary>
        /// Reads public network IP records; null and failure handling match GetVLansByFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementPublicNetworkIPDTO>>> GetPublicNetworksIpsByFilter(AssetManagementPublicNetworkIPFilter filter)
        {
            // Reads public network IP records. Null replies and failure codes map to Results just
            // as in GetVLansByFilter.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetPublicNetworksIpsByFilter(new Request<AssetManagementPublicNetworkIPFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementPublicNetworkIPDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementPublicNetworkIPDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementPublicNetworkIPDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Saves or updates public network IP records and returns the DataSet the service sends
        /// back on success.
        /// </summary>
        public async Task<Result<List<AssetManagementPublicNetworkIPDTO>>> SaveOrUpdatePublicNetworksIps(List<AssetManagementPublicNetworkIPDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdatePublicNetworksIps(new Request<List<AssetManagementPublicNetworkIPDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result<List<AssetManagementPublicNetworkIPDTO>>.Fail(Result.UNKNOWN_ERROR);

            return response.IsSuccess
                ? Result<List<AssetManagementPublicNetworkIPDTO>>.AsSuccess(response.DataSet)
                : Result<List<AssetManagementPublicNetworkIPDTO>>.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        /// <summary>
        /// Deletes public network IP records that match filter. Like the other deletes, it returns
        /// a plain Result with no data.
        /// </summary>
        public async Task<Result> DeletePublicNetworksIpsByFilter(AssetManagementPublicNetworkIPFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeletePublicNetworksIpsByFilter(new Request<AssetManagementPublicNetworkIPFilter>(filter) { Ticket = TicketManager.Ticket }));

            if (response == null)
                return Result.Fail(Result.UNKNOWN_ERROR);

            // Exceptions from CallAsync are not caught here, so a transport failure reaches the
            // caller as an exception and never reaches this branch.
            return response.IsSuccess
                ? Result.AsSuccess()
                : Result.Fail(ResultHelper.GetMessage(response.MessageCode));
        }

        #endregion
    }
}
