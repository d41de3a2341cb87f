namespace Bradefen.Interfaces.BL
{
    /// <summary>
    /// The result of a business logic call that yields data: a success, a warning (a success
    /// that carries a message and its code) or an error.
    /// </summary>
    /// <typeparam name="T">Type of the data.</typeparam>
    public class Result<T>
    {
        public bool IsSuccess { get; private set; }

        public bool IsError => !IsSuccess;

        public string Message { get; private set; }

        public int? ExitCode { get; private set; }

        public T Data { get; private set; }

        public static Result<T> AsSuccess(T data)
        {
            return new Result<T> { IsSuccess = true, Data = data };
        }

        public static Result<T> AsWarning(T data, string message, int? exitCode)
        {
            return new Result<T> { IsSuccess = true, Data = data, Message = message, ExitCode = exitCode };
        }

        public static Result<T> AsError(string message)
        {
            return new Result<T> { IsSuccess = false, Message = message };
        }
    }
}
