using System;
using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public class MonActivityFeedDTO
    {
        public MonActivityKind ActivityKind { get; set; }

        public MonActivityLevel ActivityLevel { get; set; }

        public DateTime CreatedAt { get; set; }

        public int I3D { get; set; }

        public string Message { get; set; }

        public int? SecondTargetI3D { get; set; }

        public BradefenObjectKindNumeric? SecondTargetType { get; set; }

        public MonSourceKind SourceKind { get; set; }

        public int TargetI3D { get; set; }

        public BradefenObjectKindNumeric TargetType { get; set; }

        public int? TertTargetI3D { get; set; }

        public BradefenObjectKindNumeric? TertTargetType { get; set; }

        public int? UserI3D { get; set; }

        public int? WebAccountI3D { get; set; }
    }
}
