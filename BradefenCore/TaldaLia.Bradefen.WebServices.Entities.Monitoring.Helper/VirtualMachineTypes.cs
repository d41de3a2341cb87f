namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    /// <summary>
    /// Ids of the virtualization platforms, as AssetManagementVirtualLunsFilter.VirtualTypeI3D takes them.
    /// </summary>
    public static class VirtualMachineTypes
    {
        public const int EvteTo = 2;
    }
}
