using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// The targets of a deployment beside single devices: the Bradefen and the AD organisational units.
    /// </summary>
    public class DeploymentOus
    {
        public DeploymentOus(List<AssetManagementApplicationShortDTO> devices, List<OrgUnit> customOus, List<AdOrgUnit> adOus)
        {
            Devices = devices;
            CustomOus = customOus;
            AdOus = adOus;
        }

        public List<AssetManagementApplicationShortDTO> Devices { get; }

        public List<OrgUnit> CustomOus { get; }

        public List<AdOrgUnit> AdOus { get; }
    }
}
