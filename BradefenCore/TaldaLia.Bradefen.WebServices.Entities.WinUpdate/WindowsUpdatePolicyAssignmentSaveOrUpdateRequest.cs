using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdatePolicyAssignmentSaveOrUpdateRequest
    {
        public WindowsUpdatePolicyAssignmentSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdatePolicyAssignmentDTO> request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
