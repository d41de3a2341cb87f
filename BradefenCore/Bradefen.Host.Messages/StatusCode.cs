namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The status of a web service response. Callers name the success status OK, Ok, Success or
    /// RequestProcessedSuccessfully and the error status Error or Failed; each group stands for one
    /// value.
    /// </summary>
    public enum StatusCode
    {
        OK = 0,
        Ok = OK,
        Success = OK,
        RequestProcessedSuccessfully = OK,
        Error = 1,
        Failed = Error,
        Failure = Error,
        InvalidTicket = 2,
        AlreadyExists = 3
    }
}
