namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public enum MonScriptKind {
		Script,
		Template,
		PowerShell,
		Snippet,
		OnAssetManagementDevice,
		Instruction,
		Job
	}
}
