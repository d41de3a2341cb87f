/*
 * Two async methods forward requests to a remote web service through the shared connection
 * singleton, each building a request stamped with the current ticket and turning the awaited
 * response into a Result with ToResult; unlike its sibling, SyncPkgsToServer is static.
 */
using TaldaLia.Bradefen.WebServices.Core.Attributes;
using TaldaLia.Bradefen.WebServices.Core.Attributes.AccessControl;
using TaldaLia.Bradefen.WebServices.Core.Entities.Core;
using TaldaLia.Bradefen.WebServices.Core.Enums.DB;
using TaldaLia.Bradefen.WebServices.Core.Protocols.Http;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects.AssetManagement;
using System;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /*sync packages to server*/
        public static async Task<Result> SyncPkgsToServer(DocuBoard.DataObjects.AssetManagement.AssetManagementPackageDTO pkgDTO)
        {
            // The lambda receives the service client, so the request is built only when CallAsync
            // invokes it.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                c => c.SyncDeployablePackages(new global::Bradefen.Host.Messages.Request()
                {
                    // The ticket is read from TicketManager at request time, so it reflects
                    // whatever ticket is current then.
                    Ticket = TicketManager.Ticket
                }))).ToResult();
        }
        /*sync packages to server*/

        /*update device reboot*/
        public async Task<Result> SyncDeviceDatasFromAgent(AssetManagementDeviceRestartUpdateDTO dto)
        {
            // Uses the same CallAsync and ToResult pattern as the package sync above.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                c => c.SyncDeviceConnectionDataFromAgent(new global::Bradefen.Host.Messages.Request()
                {
                    // The dto travels as the request body alongside the ticket.
                    Ticket = TicketManager.Ticket,
                    Body = dto
                }))).ToResult();
        }
        /*update device reboot*/
    }
}
