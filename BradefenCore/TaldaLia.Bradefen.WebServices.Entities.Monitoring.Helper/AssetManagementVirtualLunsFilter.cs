using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementVirtualLunsFilter
    {
        public List<int> VirtualMachineI3Ds { get; set; }

        public int VirtualTypeI3D { get; set; }
    }
}
