namespace CometBackupApi.Responses
{
    public class RequestStorageVaultResponseMessage : CometApiResponseMessage
    {
        public string DestinationID { get; set; }
    }
}
