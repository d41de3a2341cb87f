using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyTemplateRequest
    {
        public WindowsUpdateSavePolicyTemplateRequest(object _requestOriginHost, List<WindowsUpdatePolicyDTO> request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
