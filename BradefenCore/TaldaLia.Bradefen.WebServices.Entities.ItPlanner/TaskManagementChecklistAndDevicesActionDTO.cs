using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementChecklistAndDevicesActionDTO
    {
        public List<TaskManagementActionChecklistDTO> Checklists { get; set; }

        public List<TaskManagementActionDeviceDTO> Devices { get; set; }
    }
}
