using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateJobSaveOrUpdateRequest
    {
        public WindowsUpdateJobSaveOrUpdateRequest(object requestOriginHost, List<WindowsUpdateJobDTO> request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public List<WindowsUpdateJobDTO> Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
