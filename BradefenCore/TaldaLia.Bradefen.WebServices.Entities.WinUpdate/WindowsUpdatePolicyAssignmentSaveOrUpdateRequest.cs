using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentSaveOrUpdateRequest
    {
        public WindowsUpdatePolicyAssignmentSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdatePolicyAssignmentDTO> request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdatePolicyAssignmentDTO> Request { get; set; }
    }
}
