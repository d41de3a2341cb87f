namespace Bradefen.Data.WebServices.Monitoring {
	public interface IBradefenLocalization {
		string GetLocalizedString(string value, string value1);
	}
}
