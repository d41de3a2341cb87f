using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesTableStyleFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
