namespace Bradefen.Interfaces.Mail.Enums {
	public enum BradefenMailBodyType {
		PlainText,
		HTML
	}
}
