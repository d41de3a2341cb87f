/*
 * Internal wizard data that carries a list of additional deployment files to copy.
 */
using DocuBoard.BL.Deployment;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    internal class DeploymentAdditionalFilesToCopyWizardData : IHaveVariableWizardData
    {
        public List<DeploymentAdditionalFileToCopy> AdditionalFiles { get; }

        public DeploymentAdditionalFilesToCopyWizardData(List<DeploymentAdditionalFileToCopy> additionalFiles)
        {
            // The caller's list is stored by reference, so later changes to it show through here.
            AdditionalFiles = additionalFiles;
        }
    }
}
