using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateDeviceDTO
    {
        public List<WindowsUpdateDeviceDTO> BundledUpdates { get; set; }

        public List<WindowsUpdateCategoryDTO> Categories { get; set; }

        public WindowsUpdateDeviceInformationDTO DeviceInformation { get; set; }

        public WindowsUpdateDTO Update { get; set; }
    }
}
