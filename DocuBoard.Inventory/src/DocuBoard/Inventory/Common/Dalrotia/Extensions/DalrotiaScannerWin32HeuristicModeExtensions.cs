/*
 * Converts the Win32 heuristic mode enum to and from its ini string, whose number is the enum's
 * integer value plus one.
 */
using System;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions
{
	public static class DalrotiaScannerWin32HeuristicModeExtensions
    {
		public static string ToDalrotiaIniString(this DalrotiaWin32HeuristicModeEnum scannerWin32HeuristicMode)
		{
			return ((int)scannerWin32HeuristicMode + 1).ToString();
		}

		public static DalrotiaWin32HeuristicModeEnum FromDalrotiaIniString(string scanHeuristicFile)
		{
			// A missing or blank ini value falls back to mode 2, as if the ini held "3".
			int mode = 2;
			if (!string.IsNullOrWhiteSpace(scanHeuristicFile))
			{
				// Reverses the plus-one offset: an ini value of "1" gives mode 0.
				mode = Convert.ToInt32(scanHeuristicFile) - 1;
			}
			return (DalrotiaWin32HeuristicModeEnum)Enum.Parse(typeof(DalrotiaWin32HeuristicModeEnum), mode.ToString());
		}
	}
}
