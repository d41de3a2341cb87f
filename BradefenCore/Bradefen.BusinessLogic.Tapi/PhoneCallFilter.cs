namespace Bradefen.BusinessLogic.Tapi {
	public class PhoneCallFilter {
		public object After { get; set; }

		public object Before { get; set; }

		public string CallerNumber { get; set; }

		public object CreatedByEmployeeI3D { get; set; }

		public bool? OnlyConnected { get; set; }

		public bool? OnlyInternal { get; set; }
	}
}
