namespace Bradefen.Interfaces.SupRemo {
	public class SupRemoSettingsFilter {
	}
}
