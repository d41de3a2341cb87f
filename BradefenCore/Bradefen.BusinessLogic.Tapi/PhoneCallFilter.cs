using System;

namespace Bradefen.BusinessLogic.Tapi {
	public class PhoneCallFilter {
		public DateTime? After { get; set; }

		public DateTime? Before { get; set; }

		public string CallerNumber { get; set; }

		public int? CreatedByEmployeeI3D { get; set; }

		public bool? OnlyConnected { get; set; }

		public bool? OnlyInternal { get; set; }
	}
}
