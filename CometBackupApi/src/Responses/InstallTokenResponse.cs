using CometBackupApi.Models.Comet;

namespace CometBackupApi.Responses
{
    public class InstallTokenResponse : CometApiResponseMessage
    {
        public InstallToken InstallToken { get; set; }
    }
}
