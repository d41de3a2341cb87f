namespace Bradefen.Core.ImprintParser.DataModel {
	public enum ContactOptionType {
		Email,
		Website,
		PhoneOffice,
		PhoneMobile,
		Fax
	}
}
