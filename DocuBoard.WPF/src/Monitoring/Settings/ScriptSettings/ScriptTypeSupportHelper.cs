using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
	/// <summary>
	/// Centralizes which script types and kinds may use advanced parameters.
	/// </summary>
	internal static class ScriptTypeSupportHelper
	{
		public static bool SupportsAdvancedParameters(MonScriptType scriptType, MonScriptKind scriptKind)
		{
			// Both conditions must hold: the type is Na or Backup, and the kind is Script or
			// Template; any other pairing returns false.
			return (scriptType == MonScriptType.Na || scriptType == MonScriptType.Backup)
			       && scriptKind is MonScriptKind.Script or MonScriptKind.Template;
		}
	}
}
