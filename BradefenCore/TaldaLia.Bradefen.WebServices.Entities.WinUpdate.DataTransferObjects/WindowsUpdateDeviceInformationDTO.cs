using System;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateDeviceInformationDTO
    {
        public int DeviceI3D { get; set; }

        public object EulaAccepted { get; set; }

        public string InstallationTriggeredFrom { get; set; }

        public WindowsUpdateInstallState? InstallStatus { get; set; }

        public object IsDownloaded { get; set; }

        public string UpdateID { get; set; }

        public DateTime? WasInstalledOn { get; set; }
    }
}
