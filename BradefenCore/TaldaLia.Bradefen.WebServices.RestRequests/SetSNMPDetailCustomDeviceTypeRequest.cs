namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SetSNMPDetailCustomDeviceTypeRequest
    {
        public int AssetManagementSNMPDetailI3D { get; set; }

        public object CustomDeviceType { get; set; }
    }
}
