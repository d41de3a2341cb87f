using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateJobSaveOrUpdateRequest
    {
        public WindowsUpdateJobSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateJobDTO> request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
