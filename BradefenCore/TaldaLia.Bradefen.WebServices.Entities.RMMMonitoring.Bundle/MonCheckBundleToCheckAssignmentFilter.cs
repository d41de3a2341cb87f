using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleToCheckAssignmentFilter
    {
        public List<int> BundleI3Ds { get; set; }

        public object CheckI3Ds { get; set; }
    }
}
