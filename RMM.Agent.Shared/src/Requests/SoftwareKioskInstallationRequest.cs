/*
 * Kiosk installation order for a device and job, with a download directory and nullable portal and
 * version ids.
 */
namespace RMM.Agent.Shared.Requests
{
    public class SoftwareKioskInstallationRequest
    {
        public string DownloadDirectory { get; set; }
        public int? VersionPortalI3D { get; set; }
        public int JobI3D { get; set; }
        public int DeviceI3D { get; set; }
        public int? VersionI3D { get; set; }
    }
}
