namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class ZenvirixAgentDeploymentRuleLogDTO
    {
        public int DeviceI3D { get; set; }

        public object TimeStamp { get; set; }
    }
}
