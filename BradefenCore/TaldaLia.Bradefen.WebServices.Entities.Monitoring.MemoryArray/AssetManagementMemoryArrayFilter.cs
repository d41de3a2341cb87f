using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementMemoryArrayFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public int Id { get; set; }

        public List<int> Ids { get; set; }

        public List<int> MotherboardI3Ds { get; set; }
    }
}
