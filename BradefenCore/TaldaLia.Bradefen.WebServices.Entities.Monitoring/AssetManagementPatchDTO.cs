using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementPatchDTO
    {
        public string UpdateID { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string KBArticleIDs { get; set; }

        public DateTime LastDeploymentChangeTime { get; set; }

        public string Status { get; set; }

        public string Category { get; set; }

        public string InstallationResult { get; set; }
    }
}
