using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentSaveOrUpdateRequest
    {
        public WindowsUpdatePolicyAssignmentSaveOrUpdateRequest(object requestOriginHost, List<WindowsUpdatePolicyAssignmentDTO> request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public List<WindowsUpdatePolicyAssignmentDTO> Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
