using System;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus {
	public class GDataEulaAccepted {
		public bool Accepted { get; set; }

		public int EulaVersion { get; set; }

		public DateTime Timestamp { get; set; }

		public int? UserId { get; set; }

		public string Username { get; set; }

		public bool WindowsAuthenification { get; set; }
	}
}
