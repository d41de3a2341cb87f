namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesStylesFilter
    {
        public bool IsDefault { get; set; }
    }
}
