namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The status of a web service response. Callers name the success status OK, Ok or Success;
    /// all three stand for the same value.
    /// </summary>
    public enum StatusCode
    {
        OK = 0,
        Ok = OK,
        Success = OK,
        Error = 1,
        InvalidTicket = 2
    }
}
