/*
 * Holds two flags from the wizard: whether to install with the remote service and whether to try
 * multiple times.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class DeploymentPerRemoteServiceWizardData : IHaveVariableWizardData
    {
        public bool InstallWithRemoteService { get; }
        public bool TryMultipleTimes { get; }

        /// <summary>
        /// Both flags are fixed at construction because neither property has a setter.
        /// </summary>
        public DeploymentPerRemoteServiceWizardData(bool installWithRemoteService, bool tryMultipleTimes)
        {
            InstallWithRemoteService = installWithRemoteService;
            TryMultipleTimes = tryMultipleTimes;
        }
    }
}
