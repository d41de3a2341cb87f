using Bradefen.Interfaces.DocuBoard.PackageDeployment;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Version
{
    public static class DeployableVersionArchitectureExtensions
    {
        public static string ToReadableString(this DeployableVersionArchitecture architecture)
        {
            return architecture == DeployableVersionArchitecture.X64 ? "64 Bit" : "32 Bit";
        }

        /// <summary>
        /// A version fits an installation of the same bitness only.
        /// </summary>
        public static bool ArchitectureCompatibleWith(this DeployableVersionArchitecture architecture, DeployableVersionArchitecture other)
        {
            return architecture == other;
        }
    }
}
