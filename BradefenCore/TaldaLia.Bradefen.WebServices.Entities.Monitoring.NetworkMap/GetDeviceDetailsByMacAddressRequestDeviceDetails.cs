namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class GetDeviceDetailsByMacAddressRequestDeviceDetails
    {
        public int CustomerI3D { get; set; }

        public string MacAddress { get; set; }
    }
}
