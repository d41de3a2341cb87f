using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class BackupDeviceInformationFilter
    {
        public string BackupDeviceGuid { get; set; }

        public int DeviceI3D { get; set; }

        public List<int> DeviceI3Ds { get; set; }
    }
}
