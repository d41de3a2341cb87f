namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup
{
    public enum UserProfile
    {
        UserProfileConfig
    }
}
