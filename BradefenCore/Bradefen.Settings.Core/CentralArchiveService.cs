namespace Bradefen.Settings.Core
{
    /// <summary>
    /// The central archive and its settings.
    /// </summary>
    public class CentralArchiveService
    {
        public CentralArchiveSettings CentralArchiveSettings { get; set; } = new CentralArchiveSettings();
    }
}
