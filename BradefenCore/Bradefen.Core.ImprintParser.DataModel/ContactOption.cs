namespace Bradefen.Core.ImprintParser.DataModel {
	public class ContactOption : IContactDataToString {
		public ContactOptionType Type { get; set; }

		public string Value { get; set; }

		public object DataToString() => Value;
	}
}
