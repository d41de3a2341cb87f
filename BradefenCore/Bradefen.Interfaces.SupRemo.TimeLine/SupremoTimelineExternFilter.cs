using System;

namespace Bradefen.Interfaces.SupRemo.TimeLine {
	public class SupremoTimelineExternFilter {
		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public DateTime StartDate { get; set; }

		public DateTime StopDate { get; set; }
	}
}
