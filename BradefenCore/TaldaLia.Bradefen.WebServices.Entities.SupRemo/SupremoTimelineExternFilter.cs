using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupremoTimelineExternFilter
    {
        public List<int> I3Ds { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime StopDate { get; set; }
    }
}
