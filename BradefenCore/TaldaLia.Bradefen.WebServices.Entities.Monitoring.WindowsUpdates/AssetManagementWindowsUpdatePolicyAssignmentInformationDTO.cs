using Bradefen.Interfaces.ItPlaner;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdatePolicyAssignmentInformationDTO
    {
        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public ChecklistVirtualObjectKind? DeviceCategory { get; set; }

        public int? DeviceI3D { get; set; }

        public bool IsActive { get; set; }
    }
}
