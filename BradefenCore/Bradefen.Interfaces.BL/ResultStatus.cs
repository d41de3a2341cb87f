namespace Bradefen.Interfaces.BL {
	public enum ResultStatus {
		Failed,
		Successfull,
		Error,
		Success,
		Ok,
		SUCCESS,
		Warning,
		ERROR,
		Successful,
		Severe,
		Failure,
		OK
	}
}
