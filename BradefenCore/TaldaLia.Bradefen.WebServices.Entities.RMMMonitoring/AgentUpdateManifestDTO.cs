namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AgentUpdateManifestDTO
    {
        public global::System.Collections.Generic.List<AgentUpdateManifestEntryDTO> Beta { get; set; }

        public global::System.Collections.Generic.List<AgentUpdateManifestEntryDTO> Nightly { get; set; }

        public global::System.Collections.Generic.List<AgentUpdateManifestEntryDTO> Stable { get; set; }
    }
}
