using System;

namespace Bradefen.Data.WebServices.Sales.Support {
	public class HelpdeskTimerDTO {
		public int I3D { get; set; }

		public string InternalNote { get; set; }

		public int? LunchTime { get; set; }

		public DateTime Start { get; set; }

		public DateTime Stop { get; set; }
	}
}
