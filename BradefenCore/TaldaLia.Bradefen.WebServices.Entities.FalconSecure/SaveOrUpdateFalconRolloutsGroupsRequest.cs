using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class SaveOrUpdateFalconRolloutsGroupsRequest
    {
        public List<SaveFalconRolloutGroupRequest> FalconRolloutGroupRequests { get; set; }

        public string Ticket { get; set; }
    }
}
