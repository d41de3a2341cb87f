namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesTableStyleFilter
    {
        public object I3Ds { get; set; }
    }
}
