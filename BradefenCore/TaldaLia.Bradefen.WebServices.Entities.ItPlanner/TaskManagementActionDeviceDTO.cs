namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementActionDeviceDTO
    {
        public object Device { get; set; }
    }
}
