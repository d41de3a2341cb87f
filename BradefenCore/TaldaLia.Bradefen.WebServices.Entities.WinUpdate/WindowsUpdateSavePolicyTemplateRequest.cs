using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyTemplateRequest
    {
        public WindowsUpdateSavePolicyTemplateRequest(object requestOriginHost, List<WindowsUpdatePolicyDTO> request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public List<WindowsUpdatePolicyDTO> Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
