namespace Bradefen.Host.Messages
{
    /// <summary>
    /// The error of a failed web service call as message, details and code.
    /// </summary>
    public class ResponseErrorException
    {
        public string ErrorMessage { get; set; }

        public string ErrorDetails { get; set; }

        public int ErrorCode { get; set; }
    }
}
