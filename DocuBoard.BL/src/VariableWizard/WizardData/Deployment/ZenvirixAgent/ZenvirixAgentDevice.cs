/*
 * Pairs a device's IP address or hostname with its I3D value.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent
{
    public class ZenvirixAgentDevice
    {
        public string IpOrHostname { get; set; }
        public int I3D { get; set; }
    }
}
