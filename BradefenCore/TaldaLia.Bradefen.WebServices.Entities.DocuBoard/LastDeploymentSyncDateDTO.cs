using System;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard
{
    public class LastDeploymentSyncDateDTO
    {
        public DateTime LastSyncDate { get; set; }
    }
}
