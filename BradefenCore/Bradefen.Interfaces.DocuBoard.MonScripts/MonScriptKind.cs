namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public enum MonScriptKind {
		GetDescription,
		Script,
		Template,
		PowerShell,
		Snippet,
		Instruction,
		OnAssetManagementDevice,
		Job
	}
}
