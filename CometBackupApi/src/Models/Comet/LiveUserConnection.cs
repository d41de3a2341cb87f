namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// A device that is connected to the server right now.
    /// </summary>
    public class LiveUserConnection
    {
        public string Username { get; set; }

        public string DeviceID { get; set; }
    }
}
