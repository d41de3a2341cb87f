using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentDeleteByI3DsRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByI3DsRequest(object _requestOriginHost, List<long> request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public List<long> Request { get; set; }
    }
}
