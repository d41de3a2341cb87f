namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementPhysicalMemoryLocationDTO
    {
        public string PhysicalMemoryArrayTag { get; set; }

        public string PhysicalMemoryTag { get; set; }
    }
}
