namespace CometBackupApi.Responses
{
    public class AdminResourceResponse : CometApiResponseMessage
    {
        public string ResourceHash { get; set; }
    }
}
