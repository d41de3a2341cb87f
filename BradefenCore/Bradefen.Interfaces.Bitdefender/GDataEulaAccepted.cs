namespace Bradefen.Interfaces.Bitdefender {
	public class GDataEulaAccepted {
		public bool Accepted { get; set; }
	}
}
