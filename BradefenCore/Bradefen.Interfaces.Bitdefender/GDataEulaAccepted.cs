namespace Bradefen.Interfaces.Bitdefender {
	public class GDataEulaAccepted {
	}
}
