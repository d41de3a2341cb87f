namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowProcessInformationDTO
    {
        public string Name { get; set; }

        public double CPUUsage { get; set; }

        public double MemoryUsage { get; set; }
    }
}
