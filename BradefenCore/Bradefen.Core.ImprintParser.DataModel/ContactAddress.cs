namespace Bradefen.Core.ImprintParser.DataModel {
	public class ContactAddress : IContactDataToString {
		public string StreetName { get; set; }

		public string StreetNumber { get; set; }

		public string CityPostcode { get; set; }

		public string CityName { get; set; }

		public object DataToString() => $"{StreetName} {StreetNumber}, {CityPostcode} {CityName}";
	}
}
