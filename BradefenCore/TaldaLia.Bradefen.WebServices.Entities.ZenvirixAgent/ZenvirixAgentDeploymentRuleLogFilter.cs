using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class ZenvirixAgentDeploymentRuleLogFilter
    {
        public List<int> RuleI3Ds { get; set; }
    }
}
