using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentDeleteByI3DsRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByI3DsRequest(object requestOriginHost, List<long> request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public List<long> Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
