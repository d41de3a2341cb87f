using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptDTO
    {
        public string ArticleCode { get; set; }

        public string Description { get; set; }

        public int ExitCodeError { get; set; }

        public int ExitCodeSuccess { get; set; }

        public int ExitCodeWarning { get; set; }

        public int I3D { get; set; }

        public bool IsSelfHeal { get; set; }

        public int MonScriptCategoryI3D { get; set; }

        public string Name { get; set; }

        public string Script { get; set; }

        public MonScriptKind ScriptKind { get; set; }

        public MonScriptType ScriptType { get; set; }

        public int SelfHealingExitCodeError { get; set; }

        public int SelfHealingExitCodeSuccess { get; set; }

        public string SelfHealingScript { get; set; }

        public string ThirdPartyIdentifier { get; set; }

        public string UniqueId { get; set; }
    }
}
