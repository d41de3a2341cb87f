namespace GarteRex.Interfaces.Localization {
	public interface IBradefenLocalization {
	}
}
