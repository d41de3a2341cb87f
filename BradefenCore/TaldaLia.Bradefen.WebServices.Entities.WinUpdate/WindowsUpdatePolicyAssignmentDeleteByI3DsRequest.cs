using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentDeleteByI3DsRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByI3DsRequest(object _requestOriginHost, List<long> request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
