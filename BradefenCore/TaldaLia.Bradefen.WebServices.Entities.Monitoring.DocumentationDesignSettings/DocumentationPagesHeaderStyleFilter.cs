using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesHeaderStyleFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
