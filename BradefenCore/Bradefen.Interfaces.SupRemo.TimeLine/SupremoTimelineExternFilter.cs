namespace Bradefen.Interfaces.SupRemo.TimeLine {
	public class SupremoTimelineExternFilter {
	}
}
