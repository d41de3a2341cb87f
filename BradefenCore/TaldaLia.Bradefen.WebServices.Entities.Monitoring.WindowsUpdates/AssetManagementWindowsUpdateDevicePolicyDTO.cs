using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.ItPlaner;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateDevicePolicyDTO
    {
        public AssetManagementWindowsUpdateAutoUpdateApprovalDTO AutoUpdateApproval { get; set; }

        public int? CriticalMinAgeDays { get; set; }

        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public ChecklistVirtualObjectKind? DeviceCategory { get; set; }

        public int? DeviceI3D { get; set; }

        public int I3D { get; set; }

        public int? ImportantMinAgeDays { get; set; }

        public bool? IntelligentUpdateActive { get; set; }

        public int? IntelligentUpdateTimerSeconds { get; set; }

        public bool IsActive { get; set; }

        public bool LogoutUsers { get; set; }

        public int? LowMinAgeDays { get; set; }

        public int? MaxRestartRequests { get; set; }

        public int? ModerateMinAgeDays { get; set; }

        public int? OtherMinAgeDays { get; set; }

        public WindowsUpdateInstallationRebootBehavior Reboot { get; set; }

        public bool Restart { get; set; }

        public RestartDelayOptions? RestartDelayOptions { get; set; }

        public bool Shutdown { get; set; }

        public AssetManagementWindowsUpdateTimedSettingsDTO TimedSettings { get; set; }

        public UpdateInstallationKindEnum UpdateInstallationKind { get; set; }

        public bool? UpdateOffice { get; set; }

        public bool WakeOnLan { get; set; }
    }
}
