namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupremoTimeLineDTO
    {
        public int DestinationId { get; set; }

        public double Duration { get; set; }

        public int UserI3D { get; set; }
    }
}
