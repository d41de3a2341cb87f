namespace CometBackupApi.Responses
{
    /// <summary>
    /// Answer of the Comet server to a call; Status is 200 when the call did its work.
    /// </summary>
    public class CometApiResponseMessage
    {
        public int Status { get; set; }

        public string Message { get; set; }
    }
}
