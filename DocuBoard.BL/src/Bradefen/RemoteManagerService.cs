/*
 * Exposes remote connections, their credentials, RDP metadata, RDP local drives and VNC metadata
 * as Result-wrapped DTOs by forwarding each operation to the Bradefen web service. Each method
 * builds a new Request carrying the current TicketManager.Ticket and passes a lambda naming the
 * matching remote operation to CallAsync on
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. It then converts the reply
 * with ToResult when the result is a list, or with ToSingleResult when it is one DTO or a bool.
 * The class keeps no state, so any rule about call order lives in the remote service or in
 * callers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Data.WebServices.Monitoring.RemoteManagers;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Holds no fields; the connection and the ticket are read from static members on every call,
    /// so a changed ticket is used by the next call from any instance.
    /// </summary>
    public class RemoteManagerService : IRemoteManagerService
    {
        #region RemoteConnections
        /// <summary>
        /// Takes no filter argument; the reply is list-shaped, which is why it goes through
        /// ToResult rather than ToSingleResult.
        /// </summary>
        public async Task<Result<List<RemoteConnectionDTO>>> GetAllRemoteConnections()
        {
            // ConfigureAwait(false) lets the code after the await run without returning to the
            // caller's synchronization context, so completing the call does not depend on that
            // context being free.
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetAllRemoteConnections(new Request { Ticket = TicketManager.Ticket }))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        /// <summary>
        /// Returns the DTO taken from the service reply, not the argument, so any value the service
        /// fills in is only visible on the returned object.
        /// </summary>
        public async Task<Result<RemoteConnectionDTO>> SaveRemoteConnection(RemoteConnectionDTO remoteConnectionDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.SaveRemoteConnection(new Request { Ticket = TicketManager.Ticket }, remoteConnectionDto))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }

        /// <summary>
        /// The delete outcome arrives as a single bool and is unwrapped with ToSingleResult, the
        /// same way the save methods unwrap one DTO.
        /// </summary>
        public async Task<Result<bool>> DeleteRemoteConnectionById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.DeleteRemoteConnectionById(new Request { Ticket = TicketManager.Ticket }, id))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }
        #endregion

        #region RemoteCredentials
        /// <summary>
        /// Filters by customer id, and like GetAllRemoteConnections it yields a list, so one
        /// customer id can map to several connections.
        /// </summary>
        public async Task<Result<List<RemoteConnectionDTO>>> GetRemoteConnectionByCustomerId(int customerId)
        {
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetRemoteConnectionByCustomerId(new Request { Ticket = TicketManager.Ticket }, customerId))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        /// <summary>
        /// Takes a connection id and returns a list of credentials, unwrapped with ToResult as for
        /// the other list lookups.
        /// </summary>
        public async Task<Result<List<RemoteCredentialDTO>>> GetRemoteCredentialByConnectionId(int connectionId)
        {
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetRemoteCredentialByConnectionId(new Request { Ticket = TicketManager.Ticket }, connectionId))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole credential DTO and returns the single DTO from the reply rather than the
        /// one passed in.
        /// </summary>
        public async Task<Result<RemoteCredentialDTO>> SaveRemoteCredential(RemoteCredentialDTO remoteCredentialDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.SaveRemoteCredential(new Request { Ticket = TicketManager.Ticket }, remoteCredentialDto))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }
        #endregion

        #region RemoteRDP
        /// <summary>
        /// Queried by connection id; the local-drive methods below are keyed by a separate
        /// rdpMetadataId parameter, so a connection id must not be passed to them.
        /// </summary>
        public async Task<Result<List<RemoteRDPMetadataDTO>>> GetRemoteRdpMetadataByConnectionId(int connectionId)
        {
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetRemoteRdpMetadataByConnectionId(new Request { Ticket = TicketManager.Ticket }, connectionId))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        public async Task<Result<RemoteRDPMetadataDTO>> SaveRemoteRdpMetadata(RemoteRDPMetadataDTO remoteRdpMetadataDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.SaveRemoteRdpMetadata(new Request { Ticket = TicketManager.Ticket }, remoteRdpMetadataDto))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }

        /// <summary>
        /// Keyed by connection id, the same key as the lookup above, not by the id of one metadata
        /// record.
        /// </summary>
        public async Task<Result<bool>> DeleteRemoteRdpMetadataByConnectionId(int connectionId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.DeleteRemoteRdpMetadataByConnectionId(new Request { Ticket = TicketManager.Ticket }, connectionId))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }
        #endregion

        #region RemoteRDPLocaldrive
        /// <summary>
        /// Keyed by rdpMetadataId rather than by connection id, unlike the RDP and VNC metadata
        /// lookups.
        /// </summary>
        public async Task<Result<List<RemoteRDPLocalDriveDTO>>> GetRemoteRdpLocalDriveByRdpMetadataId(int rdpMetadataId)
        {
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetRemoteRdpLocalDriveByRdpMetadataId(new Request { Ticket = TicketManager.Ticket }, rdpMetadataId))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        public async Task<Result<RemoteRDPLocalDriveDTO>> SaveRemoteRdpLocalDrive(RemoteRDPLocalDriveDTO remoteRdpLocalDriveDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.SaveRemoteRdpLocalDrive(new Request { Ticket = TicketManager.Ticket }, remoteRdpLocalDriveDto))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }

        /// <summary>
        /// Removal uses the same rdpMetadataId key as the lookup, not the id of one drive entry.
        /// </summary>
        public async Task<Result<bool>> DeleteRemoteRdpLocalDriveByRdpMetadataId(int rdpMetadataId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.DeleteRemoteRdpLocalDriveByRdpMetadataId(new Request { Ticket = TicketManager.Ticket }, rdpMetadataId))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }
        #endregion

        #region RemoteVNC
        /// <summary>
        /// Follows the RDP metadata pattern: the list lookup and the delete are keyed by connection
        /// id, and the save sends one DTO and returns one.
        /// </summary>
        public async Task<Result<List<RemoteVNCMetadataDTO>>> GetRemoteVncMetadataByConnectionId(int connectionId)
        {
            var response = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
               .CallAsync(f => f.GetRemoteVncMetadataByConnectionId(new Request { Ticket = TicketManager.Ticket }, connectionId))
               .ConfigureAwait(false);

            return response.ToResult();
        }

        public async Task<Result<RemoteVNCMetadataDTO>> SaveRemoteVncMetadata(RemoteVNCMetadataDTO remoteVncMetadataDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.SaveRemoteVncMetadata(new Request { Ticket = TicketManager.Ticket }, remoteVncMetadataDto))
                .ConfigureAwait(false);

            return response.ToSingleResult();
        }

        /// <summary>
        /// Like the RDP metadata delete, this is keyed by connection id and returns the bool from
        /// the reply.
        /// </summary>
        public async Task<Result<bool>> DeleteRemoteVncMetadataByConnectionId(int connectionId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.DeleteRemoteVncMetadataByConnectionId(new Request { Ticket = TicketManager.Ticket }, connectionId))
                .ConfigureAwait(false);

            // How a failed remote call shows up in the Result is decided by CallAsync and
            // ToSingleResult, not in this method.
            return response.ToSingleResult();
        }
        #endregion
    }
}
