using System;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDeviceResultDTO
    {
        public int? BundleI3D { get; set; }

        public string CheckAfterSelfHealingOutput { get; set; }

        public MonCheckResult CheckAfterSelfHealingResult { get; set; }

        public int CheckI3D { get; set; }

        public string CheckOutput { get; set; }

        public MonCheckResult CheckResult { get; set; }

        public int DeviceI3D { get; set; }

        public DateTime ExecutedAt { get; set; }

        public string SelfHealingOutput { get; set; }
    }
}
