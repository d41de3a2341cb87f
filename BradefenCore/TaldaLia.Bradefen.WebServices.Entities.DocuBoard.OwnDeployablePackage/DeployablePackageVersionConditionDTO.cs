namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage
{
    public class DeployablePackageVersionConditionDTO
    {
        public object Architecture { get; set; }

        public string FilePath { get; set; }

        public object FileState { get; set; }

        public object OSVersions { get; set; }

        public object PowershellVersions { get; set; }

        public string RegistryPath { get; set; }

        public object RegistryState { get; set; }
    }
}
