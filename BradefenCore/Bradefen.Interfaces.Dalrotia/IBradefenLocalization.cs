namespace Bradefen.Interfaces.Dalrotia {
	public interface IBradefenLocalization {
		string GetLocalizedString(string value, string value1);
	}
}
