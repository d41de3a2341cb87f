namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SetSNMPDetailCustomDeviceTypeRequest
    {
        public object AssetManagementSNMPDetailI3D { get; set; }

        public object CustomDeviceType { get; set; }
    }
}
