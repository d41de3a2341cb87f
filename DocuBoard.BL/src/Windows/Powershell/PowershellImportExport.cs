/*
 * Runs the PowerShell Export-Clixml and Import-Clixml cmdlets to write an object to a CLIXML file
 * and to read it back.
 */
using System.Collections.ObjectModel;
using System.Management.Automation;

namespace DocuBoard.BL.Windows.Powershell
{
	public class PowershellImportExport
	{
		public static string Export(string destinationPath, object inputObject)
		{
			PowerShell powerShell = PowerShell.Create();
			powerShell.AddCommand("Export-Clixml");
			powerShell.AddParameter("InputObject", inputObject);
			powerShell.AddParameter("Path", destinationPath);
			string result = "";
			// Any output objects from the cmdlet are joined with newlines, and the trailing
			// newline is trimmed.
			foreach (PSObject item in powerShell.Invoke())
			{
				result = result + item + "\n";
			}
			return result.TrimEnd('\n');
		}

		public static object Import(string sourcePath)
		{
			PowerShell powerShell = PowerShell.Create(RunspaceMode.NewRunspace);
			powerShell.AddCommand("Import-Clixml");
			powerShell.AddParameter("Path", sourcePath);
			// With ErrorAction Stop, a failed import throws from Invoke instead of returning an
			// empty collection. The whole Collection<PSObject> is returned as object.
			powerShell.AddParameter("ErrorAction", "Stop");
			Collection<PSObject> result = powerShell.Invoke();
			return result;
		}
	}
}
