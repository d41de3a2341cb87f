namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleDTO
    {
        public string Description { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
