using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Contracts.VariableWizard;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment
{
    /// <summary>
    /// A version installed on a device, kept until the device's software is checked for it.
    /// </summary>
    public class DeviceToValidate
    {
        public int DeviceI3D { get; set; }

        public string DeviceShortName { get; set; }

        public VersionViewModel InstalledVersion { get; set; }

        public IVariableWizardTaskResult DeviceTaskResult { get; set; }

        public bool? ValdiationSuccessful { get; set; }

        /// <summary>
        /// The helper that installed the version on the device; it validates the installation.
        /// </summary>
        public WithDomain.DeploymentHelper InstallationHelper { get; set; }
    }
}
