namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementChecklistAndDevicesActionDTO
    {
        public object Checklists { get; set; }

        public object Devices { get; set; }
    }
}
