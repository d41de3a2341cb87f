using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometClientsDTO
    {
        public string DestinationGuid { get; set; }

        public int I3D { get; set; }

        public int MspCustomerI3D { get; set; }

        public int? MspCustomerSiteI3D { get; set; }

        public string Name { get; set; }

        public int OwnCustomerI3D { get; set; }

        public string Password { get; set; }

        public string Username { get; set; }

        public string VaultId { get; set; }

        public string VaultName { get; set; }

        public List<CometClientsDTO> ObjectToList()
        {
            return new List<CometClientsDTO> { this };
        }
    }
}
