using CometBackupApi.Models.Comet.UserProfile;

namespace CometBackupApi.Responses
{
    public class GetProfileAndHashResponseMessage : CometApiResponseMessage
    {
        public UserProfileConfig Profile { get; set; }

        public string ProfileHash { get; set; }
    }
}
