/*
 * Kiosk uninstallation order naming the application, portal version id, job id and device id.
 */
using Bradefen.Data.WebServices.Monitoring;

namespace RMM.Agent.Shared.Requests
{
    public class SoftwareKioskUninstallationRequest
    {
        public AssetManagementApplicationDTO Application { get; set; }
        public int VersionPortalI3D { get; set; }
        public int JobI3D { get; set; }
        public int DeviceI3D { get; set; }
    }
}
