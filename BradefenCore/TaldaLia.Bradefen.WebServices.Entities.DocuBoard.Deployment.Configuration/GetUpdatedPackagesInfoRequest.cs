using System;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public class GetUpdatedPackagesInfoRequest
    {
        public DateTime PreviousSyncDate { get; set; }

        public string Ticket { get; set; }
    }
}
