namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesHeaderStyleFilter
    {
        public object I3Ds { get; set; }
    }
}
