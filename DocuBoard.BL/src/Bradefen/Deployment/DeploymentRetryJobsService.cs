/*
 * Keeps deployment retry jobs in an in-memory list, numbering each added job with an id that later
 * lookups and deletes use.
 */
using DocuBoard.BL.Deployment.RetryJob;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.BL.Bradefen.Deployment
{
    public class DeploymentRetryJobsService : DeploymentRules.IDeploymentRetryJobsService
    {
        private List<DeploymentRetryJob> _deploymentRetryJobs;

        public DeploymentRetryJobsService()
        {
            this._deploymentRetryJobs = new List<DeploymentRetryJob>();
        }

        /// <summary>
        /// Returns the live list itself, so jobs a caller adds to it directly skip id assignment.
        /// </summary>
        public List<DeploymentRetryJob> GetRetryJobs()
        {
            return this._deploymentRetryJobs;
        }

        /// <summary>
        /// Overwrites any id already on the job with the highest existing id plus one, e.g. ids 1
        /// and 3 give 4. If the highest id is deleted, that id is handed out again.
        /// </summary>
        public void AddRetryJob(DeploymentRetryJob retryJob)
        {
            // The count check is needed because LINQ's Max throws on an empty list.
            if (_deploymentRetryJobs.Count > 0)
            {
                retryJob.I3D = _deploymentRetryJobs.Max(x => x.I3D) + 1;
            }
            else
            {
                retryJob.I3D = 1;
            }
            this._deploymentRetryJobs.Add(retryJob);
        }

        public void DeleteRetryJob(int i3d)
        {
            this._deploymentRetryJobs.RemoveWhere(x => x.I3D == i3d);
        }
    }
}
