namespace GarteRex.Interfaces.Localization {
	public class IBradefenLocalization {
	}
}
