namespace Bradefen.Interfaces.BL {
	public enum ResultStatus {
		Failed,
		Error,
		Successful,
		Warning,
		SUCCESS,
		Successfull,
		Success,
		Ok,
		ERROR,
		Severe,
		Failure,
		OK
	}
}
