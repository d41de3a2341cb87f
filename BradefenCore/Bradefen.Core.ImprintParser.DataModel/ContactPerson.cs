namespace Bradefen.Core.ImprintParser.DataModel {
	public class ContactPerson : IContactDataToString {
		public string Firstname { get; set; }

		public string Lastname { get; set; }

		public object DataToString() => $"{Firstname} {Lastname}".Trim();
	}
}
