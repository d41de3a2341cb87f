using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementDeviceRestartUpdateDTO
    {
        public DateTime DeviceRestartDateTime { get; set; }

        public int I3D { get; set; }

        public bool IsScheduleDeviceRestart { get; set; }

        public string Message { get; set; }
    }
}
