using Bradefen.Interfaces.Mail.Enums;

namespace Bradefen.Interfaces.Mail {
	public class BradefenMailBody {
		public BradefenMailBody() {
		}

		public BradefenMailBody(string value, BradefenMailBodyType type) {
			Value = value;
			Type = type;
		}

		public string Value { get; set; }

		public BradefenMailBodyType Type { get; set; }
	}
}
