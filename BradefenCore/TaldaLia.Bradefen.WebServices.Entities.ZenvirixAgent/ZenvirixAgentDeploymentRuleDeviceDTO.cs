using System;

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    [Serializable]
    public class ZenvirixAgentDeploymentRuleDeviceDTO
    {
        public string DeviceName { get; set; }
        public int I3D { get; set; }
    }
}
