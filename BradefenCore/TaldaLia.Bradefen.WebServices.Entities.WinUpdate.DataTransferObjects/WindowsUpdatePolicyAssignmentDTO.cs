using Bradefen.Interfaces.ItPlaner;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdatePolicyAssignmentDTO
    {
        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public ChecklistVirtualObjectKind? DeviceCategory { get; set; }

        public int? DeviceI3D { get; set; }

        public long I3D { get; set; }

        public bool IsGlobal { get; set; }

        public int PolicyI3D { get; set; }
    }
}
