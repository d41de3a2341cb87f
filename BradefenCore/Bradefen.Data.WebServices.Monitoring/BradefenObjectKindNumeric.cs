namespace Bradefen.Data.WebServices.Monitoring {
	public class BradefenObjectKindNumeric {
		public static global::Bradefen.Interfaces.BradefenObjectKindNumeric AmMachineVm { get; set; }
	}
}
