using System;
using System.Collections.Generic;
using Bradefen.Interfaces.ZenvirixAgent;

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    [Serializable]
    public class ZenvirixAgentDeploymentRuleDTO
    {
        public string ActiveDirectoryParentOU { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public List<ZenvirixAgentDeploymentRuleDeviceDTO> Devices { get; set; }

        public int I3D { get; set; }

        public string IPRangeEnd { get; set; }

        public string IPRangeStart { get; set; }

        public bool IsDeactivated { get; set; }

        public ZenvirixAgentDeploymentRuleKind Kind { get; set; }

        public string Name { get; set; }

        public ProxySettingDTO ProxySetting { get; set; }
    }
}
