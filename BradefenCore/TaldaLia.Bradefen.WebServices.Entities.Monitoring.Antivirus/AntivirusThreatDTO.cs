using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AntivirusThreatDTO
    {
        public ThreatAction Action { get; set; }

        public ThreatCategory Category { get; set; }

        public DateTime DetectionTime { get; set; }

        public int DeviceI3D { get; set; }

        public GDataComponentType GDataComponent { get; set; }

        public int I3D { get; set; }

        public DateTime? LastActionTime { get; set; }

        public string ProcessName { get; set; }

        public ProductType ProductType { get; set; }

        public ThreatSeverity Severity { get; set; }

        public AntivirusStatus? Status { get; set; }

        public string ThreatGUID { get; set; }

        public string ThreatName { get; set; }

        public ThreatTask? ThreatTask { get; set; }

        public ThreatTaskStatus? ThreatTaskStatus { get; set; }

        public ThreatType Type { get; set; }
    }
}
