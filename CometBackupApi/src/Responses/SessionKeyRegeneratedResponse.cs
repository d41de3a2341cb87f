namespace CometBackupApi.Responses
{
    public class SessionKeyRegeneratedResponse : CometApiResponseMessage
    {
        public string SessionKey { get; set; }
    }
}
