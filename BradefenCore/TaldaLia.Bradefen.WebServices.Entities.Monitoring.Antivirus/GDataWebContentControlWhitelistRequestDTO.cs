using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class GDataWebContentControlWhitelistRequestDTO
    {
        public DateTime? CreatedAt { get; set; }

        public int DeviceI3D { get; set; }

        public int I3D { get; set; }

        public string LocalUsername { get; set; }

        public GDataWebContentControlWhitelistRequestStatus Status { get; set; }

        public string Url { get; set; }

        public int? UserI3D { get; set; }
    }
}
