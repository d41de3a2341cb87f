/*
 * Declares an asynchronous contract over three record kinds: deployment rules, Ou-to-rule
 * assignments and package-to-rule assignments. Each kind gets the same three calls: a filter-based
 * read returning a list, a save-or-update that takes a list and returns a list, and a filter-based
 * delete returning a list of integers. Every result is wrapped in Result.
 */
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using System.Collections.Generic;

namespace DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules
{
    public interface IDeploymentRuleService
    {
        Task<Result<List<DeploymentRuleDTO>>> GetDeploymentRules(DeploymentRuleFilter filter);

        /// <summary>
        /// The input list is named oldEntities, yet the call answers with its own Result-wrapped
        /// list of DeploymentRuleDTO.
        /// </summary>
        Task<Result<List<DeploymentRuleDTO>>> SaveOrUpdateDeploymentRules(List<DeploymentRuleDTO> oldEntities);

        /// <summary>
        /// Deletion uses the same filter type that GetDeploymentRules takes, so a filter can be
        /// tried with a read before it is used to delete.
        /// </summary>
        Task<Result<List<int>>> DeleteDeploymentRules(DeploymentRuleFilter filter);

        Task<Result<List<OuToDeploymentRuleAssignmentDTO>>> GetOuToDeploymentRuleAssignments(OuToDeploymentRuleAssignmentFilter filter);

        Task<Result<List<OuToDeploymentRuleAssignmentDTO>>> SaveOrUpdateOuToDeploymentRuleAssignments(List<OuToDeploymentRuleAssignmentDTO> oldEntities);

        Task<Result<List<int>>> DeleteOuToDeploymentRuleAssignments(OuToDeploymentRuleAssignmentFilter filter);

        Task<Result<List<PackageToDeploymentRuleAssignmentDTO>>> GetPackageToDeploymentRuleAssignments(PackageToDeploymentRuleAssignmentFilter filter);

        Task<Result<List<PackageToDeploymentRuleAssignmentDTO>>> SaveOrUpdatePackageToDeploymentRuleAssignments(List<PackageToDeploymentRuleAssignmentDTO> oldEntities);

        Task<Result<List<int>>> DeletePackageToDeploymentRuleAssignments(PackageToDeploymentRuleAssignmentFilter filter);
    }
}
