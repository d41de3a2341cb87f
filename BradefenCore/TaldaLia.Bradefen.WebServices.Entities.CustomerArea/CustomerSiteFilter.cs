using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.CustomerArea
{
    public class CustomerSiteFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public bool ShowDeleted { get; set; }

        public List<int> SiteI3Ds { get; set; }
    }
}
