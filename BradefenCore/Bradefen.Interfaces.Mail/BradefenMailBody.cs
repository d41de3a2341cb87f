using Bradefen.Interfaces.Mail.Enums;

namespace Bradefen.Interfaces.Mail {
	public class BradefenMailBody {
		public string Body { get; set; }

		public BradefenMailBodyType Type { get; set; }

		public BradefenMailBody() {
		}

		public BradefenMailBody(string body, BradefenMailBodyType type) {
			Body = body;
			Type = type;
		}
	}
}
