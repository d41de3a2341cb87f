using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeviceInformationSaveOrUpdateRequest
    {
        public WindowsUpdateDeviceInformationSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateDeviceInformationDTO> deviceInformation)
        {
            // TODO _requestOriginHost
            // TODO deviceInformation
        }
    }
}
