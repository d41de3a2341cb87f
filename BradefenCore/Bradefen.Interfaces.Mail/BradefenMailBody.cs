namespace Bradefen.Interfaces.Mail {
	public class BradefenMailBody {
		public BradefenMailBody(string value, object hTML) {
		}
	}
}
