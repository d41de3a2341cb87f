using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementChecklistAndDevicesActionDTO : global::Bradefen.Data.WebServices.TaskManager.Actions.TaskManagementActionDTO
    {
        public List<TaskManagementActionChecklistDTO> Checklists { get; set; }

        public List<TaskManagementActionDeviceDTO> Devices { get; set; }
    }
}
