using System;
using System.Collections.Generic;
using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public class MonActivityFeedFilter
    {
        public object ActivityLevels { get; set; }

        public DateTime From { get; set; }

        public object SourceKinds { get; set; }

        public object TargetI3Ds { get; set; }

        public List<BradefenObjectKindNumeric> TargetTypes { get; set; }

        public DateTime To { get; set; }

        public List<int> UserI3Ds { get; set; }

        public List<int> WebAccountI3Ds { get; set; }
    }
}
