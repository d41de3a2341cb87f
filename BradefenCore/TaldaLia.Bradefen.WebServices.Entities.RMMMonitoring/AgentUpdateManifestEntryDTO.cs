namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    /// <summary>
    /// One agent build offered on an update channel.
    /// </summary>
    public class AgentUpdateManifestEntryDTO
    {
        public string Version { get; set; }
    }
}
