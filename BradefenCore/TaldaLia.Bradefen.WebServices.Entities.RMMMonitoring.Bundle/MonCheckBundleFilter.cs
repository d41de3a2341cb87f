using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
