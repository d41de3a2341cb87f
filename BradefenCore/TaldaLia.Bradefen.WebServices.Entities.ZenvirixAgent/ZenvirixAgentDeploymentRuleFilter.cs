namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class ZenvirixAgentDeploymentRuleFilter
    {
    }
}
