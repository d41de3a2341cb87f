using System;
using System.Collections.Generic;
using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public class MonActivityFeedFilter
    {
        public List<MonActivityLevel> ActivityLevels { get; set; }

        public DateTime From { get; set; }

        public List<MonSourceKind> SourceKinds { get; set; }

        public List<int> TargetI3Ds { get; set; }

        public List<BradefenObjectKindNumeric> TargetTypes { get; set; }

        public DateTime To { get; set; }

        public List<int> UserI3Ds { get; set; }

        public List<int> WebAccountI3Ds { get; set; }
    }
}
