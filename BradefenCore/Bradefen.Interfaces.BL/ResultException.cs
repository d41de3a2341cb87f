namespace Bradefen.Interfaces.BL {
	public class ResultException : global::System.Exception {
		public ResultException(string msg, int errorMessage) : base(msg) {
		}
	}
}
