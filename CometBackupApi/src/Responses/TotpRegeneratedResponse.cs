namespace CometBackupApi.Responses
{
    /// <summary>
    /// URL is the otpauth address that carries the new secret as its last parameter; ProfileHash
    /// is the account profile's hash after the change.
    /// </summary>
    public class TotpRegeneratedResponse : CometApiResponseMessage
    {
        public string URL { get; set; }

        public string ProfileHash { get; set; }
    }
}
