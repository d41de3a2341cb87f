using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSavePolicyTemplateRequest
    {
        public WindowsUpdateSavePolicyTemplateRequest(object _requestOriginHost, List<WindowsUpdatePolicyDTO> request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdatePolicyDTO> Request { get; set; }
    }
}
