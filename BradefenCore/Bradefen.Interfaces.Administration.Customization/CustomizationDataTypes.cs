namespace Bradefen.Interfaces.Administration.Customization {
	public enum CustomizationDataTypes {
		Integer,
		Decimal,
		Date,
		String,
		Boolean,
		Image,
		Text,
		EncryptedString,
		DateTime,
		File,
		Hyperlink,
		TEXT_SINGLELINE,
		PASSWORD
	}
}
