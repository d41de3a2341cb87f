namespace Bradefen.Interfaces.BL {
	/// <summary>
	/// Success, warning or error; the callers' other spellings of each stand for the same value.
	/// Success is 0: the imprint parser compares a dialog's first button with it.
	/// </summary>
	public enum ResultStatus {
		Success,
		Warning,
		Error,
		Successful = Success,
		Successfull = Success,
		SUCCESS = Success,
		Ok = Success,
		OK = Success,
		Failed = Error,
		Failure = Error,
		ERROR = Error,
		Severe = Error
	}
}
