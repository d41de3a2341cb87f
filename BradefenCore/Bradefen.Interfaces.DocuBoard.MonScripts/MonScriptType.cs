namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public enum MonScriptType {
		Script,
		PowerShell,
		PreDefined,
		Disabled,
		Na,
		Backup,
		NormalScript,
		Bash,
		Server,
		Workstation,
		Shell,
		Internal,
		Default
	}
}
