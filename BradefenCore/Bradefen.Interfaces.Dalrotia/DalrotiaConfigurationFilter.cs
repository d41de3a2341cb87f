namespace Bradefen.Interfaces.Dalrotia {
	public class DalrotiaConfigurationFilter {
	}
}
