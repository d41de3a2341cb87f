using System;

namespace Bradefen.Data.WebServices.Tapi {
	public class PhoneCallDTO {
		public int I3D { get; set; }

		public DateTime StartTime { get; set; }

		public DateTime? EndTime { get; set; }

		public string CallerNumber { get; set; }

		public string Text { get; set; }
	}
}
