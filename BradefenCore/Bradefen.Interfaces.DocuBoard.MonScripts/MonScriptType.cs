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
		Shell,
		Server,
		Workstation,
		Internal
	}
}
