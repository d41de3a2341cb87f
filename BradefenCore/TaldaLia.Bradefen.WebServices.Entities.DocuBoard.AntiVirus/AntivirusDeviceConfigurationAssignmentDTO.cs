using System;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Time;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AntivirusDeviceConfigurationAssignmentDTO
    {
        public DateTime? ChangeDate { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public ChecklistVirtualObjectKind? DeviceCategory { get; set; }

        public int? DeviceI3D { get; set; }

        public int? EditorI3D { get; set; }

        public TimingSettingDTO FullScanSettings { get; set; }

        public int I3D { get; set; }

        public bool IsActive { get; set; }

        public int PolicyI3D { get; set; }

        public TimingSettingDTO QuickScanSettings { get; set; }
    }
}
