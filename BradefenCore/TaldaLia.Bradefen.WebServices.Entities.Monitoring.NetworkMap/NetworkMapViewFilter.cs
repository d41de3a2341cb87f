namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NetworkMapViewFilter
    {
        public int CustomerI3D { get; set; }
    }
}
