using Bradefen.Interfaces.DocuBoard.PackageDeployment;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage
{
    public class DeployablePackageVersionStepDTO
    {
        public DeployablePackageVersionConditionDTO Condition { get; set; }

        public int I3D { get; set; }

        public int PackageVersionI3D { get; set; }

        public string StepJson { get; set; }

        public DeployablePackageStepKind StepKind { get; set; }

        public string StepName { get; set; }

        public int StepOrder { get; set; }
    }
}
