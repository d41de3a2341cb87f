namespace Bradefen.Interfaces.Mail.Enums {
	public enum BradefenMailBodyType {
		Text,
		HTML
	}
}
