using System.Diagnostics;

namespace Bradefen.Core.Utils {
	/// <summary>
	/// Opens files, folders and addresses with the program the system assigns to them.
	/// </summary>
	public static class ProcessHelper {
		public static Process Start(string fileName, string arguments = null) {
			var startInfo = new ProcessStartInfo(fileName) { UseShellExecute = true };
			if (!string.IsNullOrEmpty(arguments)) {
				startInfo.Arguments = arguments;
			}
			return Process.Start(startInfo);
		}
	}
}
