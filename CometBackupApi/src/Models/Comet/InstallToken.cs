namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// Token that lets a client install register; ExpireTime is in Unix seconds.
    /// </summary>
    public class InstallToken
    {
        public string Token { get; set; }

        public int ExpireTime { get; set; }
    }
}
