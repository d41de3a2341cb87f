namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class ZenvirixAgentDeploymentRuleDeviceDTO
    {
        public string DeviceName { get; set; }
        public int I3D { get; set; }
    }
}
