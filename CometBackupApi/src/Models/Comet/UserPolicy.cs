namespace CometBackupApi.Models.Comet
{
    public class UserPolicy
    {
        public bool PreventOpenAppUI { get; set; }
    }
}
