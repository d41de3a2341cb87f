/*
 * Forwards Zenvirix agent operations (permanent login tokens, deployment rules, rule logs and
 * forced deployment) from the business layer to the Bradefen web service. Most methods follow one
 * pattern: wrap the argument in a Request together with TicketManager.Ticket, send it through the
 * shared ConnectionGenericRestfulService.Instance via CallAsync, and turn the response into a
 * DocuBoard Result. The class keeps no state of its own, so calls need no particular order. Forced
 * deployment differs: it sends its request object as given and returns no Result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.ZenvirixAgent
{
    /// <summary>
    /// Every call reads TicketManager.Ticket and the singleton connection at the moment it runs, so
    /// one instance serves whatever session ticket is current.
    /// </summary>
    public class ZenvirixAgentService : IZenvirixAgentService
    {
        public async Task<DocuBoard.Common.Helper.Result<List<PermanentLoginTokenDTO>>> GetPermanentLoginTokens(PermanentLoginTokenFilter filter)
        {
            // The ticket is taken when the request is built, not cached, so a ticket change
            // between calls is picked up on the next call.
            var request = new Request<PermanentLoginTokenFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                                .CallAsync(x => x.GetPermanentLoginTokens(request));

            return response.ToResult();
        }
        public async Task<DocuBoard.Common.Helper.Result<List<ZenvirixAgentDeploymentRuleDTO>>> GetDeploymentRules(ZenvirixAgentDeploymentRuleFilter filter)
        {
            var request = new Request<ZenvirixAgentDeploymentRuleFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                                .CallAsync(x => x.GetZenvirixAgentDeploymentRules(request));

            return response.ToResult();
        }
        public async Task<DocuBoard.Common.Helper.Result<ZenvirixAgentDeploymentRuleDTO>> SaveDeploymentRule(ZenvirixAgentDeploymentRuleDTO rule)
        {
            var request = new Request<ZenvirixAgentDeploymentRuleDTO>
            {
                Ticket = TicketManager.Ticket,
                Data = rule
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                                .CallAsync(x => x.SaveZenvirixAgentDeploymentRule(request));

            // ToSingleResult is used here rather than ToResult because the Result carries one rule
            // DTO, not a list.
            return response.ToSingleResult();
        }
        public async Task<DocuBoard.Common.Helper.Result> DeleteDeploymentRule(int deploymentRuleI3D)
        {
            // The bare id gets the same Request envelope as the filters so the delete carries the
            // current ticket.
            var request = new Request<int>
            {
                Ticket = TicketManager.Ticket,
                Data = deploymentRuleI3D
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                                .CallAsync(x => x.DeleteZenvirixAgentDeploymentRule(request));

            return response.ToResult();
        }
        public async Task<DocuBoard.Common.Helper.Result<List<ZenvirixAgentDeploymentRuleLogDTO>>> GetDeploymentRuleLogs(ZenvirixAgentDeploymentRuleLogFilter filter)
        {
            var request = new Request<ZenvirixAgentDeploymentRuleLogFilter>
            {
                Ticket = TicketManager.Ticket,
                Data = filter
            };

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                                .CallAsync(x => x.GetZenvirixAgentDeploymentRuleLogs(request));

            return response.ToResult();
        }
        public async Task ForceCustomerSiteSpecialDeviceAgentDeployment(ForceCustomerSiteSpecialDeviceAgentDeploymentRequest request)
        {
            // The caller's request goes out unchanged, with no Request wrapper or ticket added
            // here, and the response is not turned into a Result: the caller only awaits
            // completion.
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                                                  .CallAsync(x => x.ForceCustomerSiteSpecialDeviceAgentDeployment(request));
        }
    }
}
