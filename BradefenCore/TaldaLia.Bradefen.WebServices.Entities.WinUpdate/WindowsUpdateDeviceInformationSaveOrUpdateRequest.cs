using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeviceInformationSaveOrUpdateRequest
    {
        public WindowsUpdateDeviceInformationSaveOrUpdateRequest(object requestOriginHost, List<WindowsUpdateDeviceInformationDTO> deviceInformation)
        {
            RequestOriginHost = requestOriginHost;
            DeviceInformation = deviceInformation;
        }

        public List<WindowsUpdateDeviceInformationDTO> DeviceInformation { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
