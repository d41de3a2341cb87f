namespace Bradefen.Interfaces.SupRemo.TimeLine {
	public class SupRemoSettingsFilter {
	}
}
