/*
 * Reads permanent login tokens and manages Zenvirix agent deployment rules and their logs, with
 * each query taking its own filter type. Rules are saved as whole DTOs but deleted by integer key.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ZenvirixAgent
{
    public interface IZenvirixAgentService
    {
        Task<Result<List<PermanentLoginTokenDTO>>> GetPermanentLoginTokens(PermanentLoginTokenFilter filter);
        Task<Result<List<ZenvirixAgentDeploymentRuleDTO>>> GetDeploymentRules(ZenvirixAgentDeploymentRuleFilter filter);
        Task<Result<ZenvirixAgentDeploymentRuleDTO>> SaveDeploymentRule(ZenvirixAgentDeploymentRuleDTO rule);
        Task<Result> DeleteDeploymentRule(int deploymentRuleI3D);

        Task<Result<List<ZenvirixAgentDeploymentRuleLogDTO>>> GetDeploymentRuleLogs(ZenvirixAgentDeploymentRuleLogFilter filter);

        /// <summary>
        /// Returns a bare Task and not a Result, so no outcome value comes back, and a failure can
        /// show only through the task itself.
        /// </summary>
        Task ForceCustomerSiteSpecialDeviceAgentDeployment(ForceCustomerSiteSpecialDeviceAgentDeploymentRequest request);
    }
}
