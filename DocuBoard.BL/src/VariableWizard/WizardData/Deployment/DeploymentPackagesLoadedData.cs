/*
 * Wraps the packages loaded for the deployment wizard as wizard data.
 */
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class DeploymentPackagesLoadedData : IHaveVariableWizardData
    {
        public List<PackageViewModel> Packages { get; }

        public DeploymentPackagesLoadedData(IList<PackageViewModel> packages)
        {
            // ToList builds a separate list, so Packages does not follow later edits to the
            // caller's list, and null throws.
            Packages = packages.ToList();
        }
    }
}
