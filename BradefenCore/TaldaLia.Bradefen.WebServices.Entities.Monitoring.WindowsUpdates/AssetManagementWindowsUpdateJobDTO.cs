using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateJobDTO
    {
        public int DeviceI3D { get; set; }

        public int I3D { get; set; }

        public string Info { get; set; }

        public int JobState { get; set; }

        public bool Reboot { get; set; }

        public DateTime? RebootDateTime { get; set; }

        public string UpdateGUID { get; set; }
    }
}
