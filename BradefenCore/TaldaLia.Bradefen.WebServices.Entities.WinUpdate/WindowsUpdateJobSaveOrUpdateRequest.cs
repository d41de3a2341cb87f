using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateJobSaveOrUpdateRequest
    {
        public WindowsUpdateJobSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateJobDTO> request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdateJobDTO> Request { get; set; }
    }
}
