/*
 * Bundles a deployable job with a deployable package and version, plus a second
 * package-and-version pair for WinGet. It has no attributes or logic, only settable properties.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;

namespace RMM.Agent.Shared.Requests
{
    public class DeployableJobWithPackageInformationRequest
    {
        public PatchManagementDeployableJobDTO Job { get; set; }
        public DeployablePackageDTO Package { get; set; }
        public DeployablePackageVersionDTO Version { get; set; }
        
        public WinGetPackageDTO WinGetPackage { get; set; }
        public WinGetPackageVersionDTO WinGetVersion { get; set; }

    }
}
