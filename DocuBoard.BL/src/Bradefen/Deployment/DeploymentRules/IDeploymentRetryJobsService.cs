using System.Collections.Generic;
using DocuBoard.BL.Deployment.RetryJob;

namespace DocuBoard.BL.Bradefen.Deployment.DeploymentRules
{
    /// <summary>
    /// Keeps the deployments that failed and wait to be tried again.
    /// </summary>
    public interface IDeploymentRetryJobsService
    {
        List<DeploymentRetryJob> GetRetryJobs();

        void AddRetryJob(DeploymentRetryJob retryJob);

        void DeleteRetryJob(int i3d);
    }
}
