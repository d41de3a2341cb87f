/*
 * Holds the devices chosen for agent installation, keeping the caller's list reference. The
 * property has no setter, but the list itself remains mutable.
 */
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent
{
    public class ZenvirixAgentSelectedDevicesWizardData : IHaveVariableWizardData
    {
        public ZenvirixAgentSelectedDevicesWizardData(List<ZenvirixAgentDevice> devices)
        {
            Devices = devices;
        }

        public List<ZenvirixAgentDevice> Devices { get; }
    }
}
