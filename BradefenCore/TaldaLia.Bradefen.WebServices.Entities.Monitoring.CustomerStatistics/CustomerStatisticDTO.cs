namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics
{
    public class CustomerStatisticDTO
    {
        public int CustomerI3D { get; set; }
    }
}
