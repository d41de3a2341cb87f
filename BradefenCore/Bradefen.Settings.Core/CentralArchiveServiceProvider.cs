namespace Bradefen.Settings.Core
{
    /// <summary>
    /// Gives the central archive service of the application.
    /// </summary>
    public class CentralArchiveServiceProvider
    {
        public static CentralArchiveServiceProvider Instance { get; } = new CentralArchiveServiceProvider();

        public CentralArchiveService CentralArchiveService { get; set; } = new CentralArchiveService();
    }
}
