namespace CometBackupApi.Models.Comet
{
    public class GroupPolicy
    {
        public string Description { get; set; }

        public UserPolicy Policy { get; set; }
    }
}
