using System;

namespace Bradefen.Data.WebServices.Sales.Support {
	public class HelpdeskTimerDTO {
		public string InternalNote { get; set; }

		public int? LunchTime { get; set; }

		public DateTime Start { get; set; }

		public DateTime Stop { get; set; }
	}
}
