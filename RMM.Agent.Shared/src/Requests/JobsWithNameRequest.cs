/*
 * A deployable job with a name, a NeverEnds flag and a list of versions, each paired with an
 * install date that may be null.
 */
using System;
using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;

namespace RMM.Agent.Shared.Requests
{
    public class JobsWithNameRequest
    {
        public PatchManagementDeployableJobDTO Job { get; set; }
        public string Name { get; set; }
        public bool NeverEnds { get; set; }
        public IList<JobVersionWithInstallDate> VersionsWithInstallDates { get; set; }
    }

    public class JobVersionWithInstallDate
    {
        public string Version { get; set; }
        public DateTime? InstallDate { get; set; }
    }
}
