namespace Bradefen.Interfaces.BL {
	/// <summary>
	/// The outcome of a business-logic call: successful, a warning with a message (and message code), or an
	/// error with a message.
	/// </summary>
	public class Result {
		public Result() {
			Status = ResultStatus.Successful;
		}

		public Result(ResultStatus status, string message, int? messageCode = null) {
			Status = status;
			Message = message;
			MessageCode = messageCode;
		}

		public Result(bool success, string message, string description = null)
			: this(success ? ResultStatus.Successful : ResultStatus.Error, message) {
			Description = description;
		}

		public ResultStatus Status { get; set; }

		public string Description { get; set; }

		public string ResultMessage => Message;

		public string ResultDescription => Description;

		public TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.ResultState ResultState =>
			IsError ? TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.ResultState.Failed : TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline.ResultState.Succeeded;

		public string Message { get; set; }

		/// <summary>
		/// One of DefaultMessageCodes where the web service sent one.
		/// </summary>
		public int? MessageCode { get; set; }

		/// <summary>
		/// The exception behind an error result, where one was caught.
		/// </summary>
		public global::System.Exception Error { get; set; }

		/// <summary>
		/// The status under the name the report engine's answers set it by.
		/// </summary>
		public ResultStatus State { get => Status; set => Status = value; }

		/// <summary>
		/// The server's exception of a failed call (the same as Error).
		/// </summary>
		public global::System.Exception Exception { get => Error; set => Error = value; }

		public bool IsSuccess => Status == ResultStatus.Successful || Status == ResultStatus.Warning;

		public bool IsWarning => Status == ResultStatus.Warning;

		public bool IsError => Status == ResultStatus.Error;

		public static Result AsSuccess() {
			return new Result(ResultStatus.Successful, null);
		}

		public static Result AsWarning(string message, int? messageCode = null) {
			return new Result(ResultStatus.Warning, message, messageCode);
		}

		public static Result AsError(string message = null) {
			return new Result(ResultStatus.Error, message);
		}
	}

	/// <summary>
	/// A Result that carries data; a warning keeps its data, an error has none.
	/// </summary>
	public class Result<T> : Result {
		public Result() {
		}

		public Result(T data) {
			Data = data;
		}

		public Result(ResultStatus status, T data, string message, int? messageCode = null) : base(status, message, messageCode) {
			Data = data;
		}

		public Result(bool success, string message, string description = null, T data = default(T)) : base(success, message, description) {
			Data = data;
		}

		public Result(bool success, string message, T data) : base(success, message) {
			Data = data;
		}

		public T Data { get; set; }

		/// <summary>
		/// Plain data stands for a successful result that carries it.
		/// </summary>
		public static implicit operator Result<T>(T data) {
			return AsSuccess(data);
		}

		public static Result<T> AsSuccess(T data) {
			return new Result<T>(ResultStatus.Successful, data, null);
		}

		public static Result<T> AsWarning(T data, string message, int? messageCode = null) {
			return new Result<T>(ResultStatus.Warning, data, message, messageCode);
		}

		public new static Result<T> AsError(string message = null) {
			return new Result<T>(ResultStatus.Error, default(T), message);
		}

		public static Result<T> FromException(global::System.Exception exception) {
			return new Result<T>(ResultStatus.Error, default(T), exception.Message) { Error = exception };
		}

		/// <summary>
		/// Carries over another result's status, message and code, without data.
		/// </summary>
		public static Result<T> FromResult(Result result) {
			return new Result<T>(result.Status, default(T), result.Message, result.MessageCode);
		}
	}
}
