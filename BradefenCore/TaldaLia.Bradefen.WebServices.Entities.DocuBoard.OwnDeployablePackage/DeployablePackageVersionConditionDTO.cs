using Bradefen.Interfaces.DocuBoard.PackageDeployment;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage
{
    public class DeployablePackageVersionConditionDTO
    {
        public DeployableVersionArchitecture Architecture { get; set; }

        public string FilePath { get; set; }

        public DeployablePackageConditionState FileState { get; set; }

        public DeployablePackageOSVersion OSVersions { get; set; }

        public DeployablePackagePSVersion PowershellVersions { get; set; }

        public string RegistryPath { get; set; }

        public DeployablePackageConditionState RegistryState { get; set; }
    }
}
