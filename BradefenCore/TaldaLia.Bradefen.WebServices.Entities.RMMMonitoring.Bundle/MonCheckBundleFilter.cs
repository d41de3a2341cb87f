namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleFilter
    {
        public object I3Ds { get; set; }
    }
}
