namespace TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap
{
    public class NetworkMapViewFilter
    {
        public int CustomerI3D { get; set; }
    }
}
