namespace Bradefen.Core.ImprintParser.DataModel {
	public interface IContactDataToString {
		object DataToString();
	}
}
