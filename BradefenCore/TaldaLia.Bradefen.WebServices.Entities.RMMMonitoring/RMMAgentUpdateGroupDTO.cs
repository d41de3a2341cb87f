using System;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class RMMAgentUpdateGroupDTO : BaseDTO
    {
        public string Channel { get; set; }

        public DateTime? DeployStartTime { get; set; }

        public bool IsDefault { get; set; }

        public string Name { get; set; }

        public string TargetVersion { get; set; }

        public int Weight { get; set; }
    }
}
