using System;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs
{
    public class MonJobDeviceResultDTO
    {
        public int DeviceI3D { get; set; }

        public DateTime ExecutedAt { get; set; }

        public int JobI3D { get; set; }
    }
}
