namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementVirtualLunsFilter
    {
        public object VirtualMachineI3Ds { get; set; }

        public int VirtualTypeI3D { get; set; }
    }
}
