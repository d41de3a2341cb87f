namespace Bradefen.Interfaces.SupRemo {
	public class SupRemoInformationFilter {
	}
}
