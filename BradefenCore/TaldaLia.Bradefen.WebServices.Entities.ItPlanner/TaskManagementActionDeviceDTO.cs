using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementActionDeviceDTO
    {
        public AssetManagementDeviceDTO Device { get; set; }
    }
}
