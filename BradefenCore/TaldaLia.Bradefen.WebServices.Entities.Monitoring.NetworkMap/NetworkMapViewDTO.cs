namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NetworkMapViewDTO
    {
        public int CreatedByEmployeeI3D { get; set; }

        public int CustomerI3D { get; set; }

        public int I3D { get; set; }

        public string LayoutStrategy { get; set; }

        public byte[] Preview { get; set; }

        public string Text { get; set; }
    }
}
