namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class AssetManagementVMHardwareDeviceDTO
    {
        public int VirtualMachineHardwareI3D { get; set; }
    }
}
