using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateDeviceInformationSaveOrUpdateRequest
    {
        public WindowsUpdateDeviceInformationSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateDeviceInformationDTO> deviceInformation)
        {
            _requestOriginHost = _requestOriginHost;
            DeviceInformation = deviceInformation;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdateDeviceInformationDTO> DeviceInformation { get; set; }
    }
}
