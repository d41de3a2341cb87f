using System;

namespace Bradefen.Data.WebServices.Monitoring
{
    public class AssetManagementOSDTO
    {
        public string CsdVersion { get; set; }

        public int DeviceI3D { get; set; }

        public DateTime InstallDate { get; set; }

        public string LicenseKey { get; set; }

        public string LicenseType { get; set; }

        public string OSArchitecture { get; set; }

        public string Publisher { get; set; }

        public string ReportedOS { get; set; }

        public string SerialNumber { get; set; }

        public string Version { get; set; }
    }
}
