namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AgentUpdateManifestDTO
    {
        public object Beta { get; set; }

        public object Nightly { get; set; }

        public object Stable { get; set; }
    }
}
