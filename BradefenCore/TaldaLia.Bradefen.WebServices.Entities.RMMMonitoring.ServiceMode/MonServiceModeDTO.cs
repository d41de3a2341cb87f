using System.Collections.Generic;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using TaldaLia.Bradefen.WebServices.Entities.Time;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode
{
    public class MonServiceModeDTO
    {
        public int? AssignedObjectI3D { get; set; }

        public MonServiceModeAssignedObjectType? AssignedObjectType { get; set; }

        public int CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public ChecklistVirtualObjectKind? DeviceCategory { get; set; }

        public int? DeviceI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public bool? PreventCheckExecution { get; set; }

        public TimingSettingDTO TimingSetting { get; set; }

        public List<MonServiceModeDTO> ObjectToList()
        {
            return new List<MonServiceModeDTO> { this };
        }
    }
}
