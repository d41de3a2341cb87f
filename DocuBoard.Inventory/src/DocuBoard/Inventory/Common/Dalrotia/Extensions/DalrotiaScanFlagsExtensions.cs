using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common.Dalrotia.Extensions
{
	/// <summary>
	/// Maps the management suite's scan flag enum one to one onto the enum whose integer values are
	/// written to the antivirus ini, in both directions.
	/// </summary>
	public static class DalrotiaScanFlagsExtensions
    {
		private static readonly System.Collections.Generic.Dictionary<DalrotiaScanFlagsBrimeVanEnum,DalrotiaScanFlagsEnum> ScanFlagTranslator;

		static DalrotiaScanFlagsExtensions()
		{
			ScanFlagTranslator = new Dictionary<DalrotiaScanFlagsBrimeVanEnum,DalrotiaScanFlagsEnum>()
			{
				{DalrotiaScanFlagsBrimeVanEnum.None,DalrotiaScanFlagsEnum.None},
				{DalrotiaScanFlagsBrimeVanEnum.HeuristicAndPups,DalrotiaScanFlagsEnum.HeuristicCloud},
				{DalrotiaScanFlagsBrimeVanEnum.ScanCookies,DalrotiaScanFlagsEnum.ScanCookies},
				{DalrotiaScanFlagsBrimeVanEnum.UseCloudProtection,DalrotiaScanFlagsEnum.CloudProtection},
				{DalrotiaScanFlagsBrimeVanEnum.UseBrimeVanProtection,DalrotiaScanFlagsEnum.BrimeVanProtection},
				{DalrotiaScanFlagsBrimeVanEnum.UseCloudProtectionAndBrimeVanProtection,DalrotiaScanFlagsEnum.CloudAndBrimeVanProtection},
				{DalrotiaScanFlagsBrimeVanEnum.ScanArchiveFiles,DalrotiaScanFlagsEnum.ScanArchives},
				{DalrotiaScanFlagsBrimeVanEnum.ScanBootSector,DalrotiaScanFlagsEnum.ScanBootSector}
			};
		}

		/// <summary>
		/// Uebersetzt Dalrotia Scan-Flags in einen entsprechenden Wert aus der Ini.
		/// </summary>
		/// <param name="scanFlags">Enum aus DalrotiaScanFlagsBrimeVanEnum die Uebersetzt werden soll.</param>
		/// <param name="logger">Logger-Instanz um Fehler zu schreiben.</param>
		/// <returns>INT-Wert der den Scan-Flags entspricht.</returns>
		public static int DalrotiaScanFlagsToDalrotiaIniValue(this DalrotiaScanFlagsBrimeVanEnum scanFlags,
			IInventoryLogger logger)
		{
			// Only exact single keys from the table are translated; any other value is logged and
			// becomes 0.
			if (ScanFlagTranslator.ContainsKey(scanFlags))
			{
				return (int)ScanFlagTranslator[scanFlags];
			}
			logger.Error("Can not translate dalrotia scan flag " +scanFlags.ToString());
			return 0;
		}

		/// <summary>
		/// Uebersetzt einen Wert aus der Ini in die entsprechenden Dalrotia Scan-Flags.
		/// </summary>
		/// <param name="iniString">Wert aus der Ini.</param>
		/// <param name="logger">Logger-Instanz um Fehler zu schreiben.</param>
		/// <returns>Scan-Flags, die dem Ini-Wert entsprechen.</returns>
		public static DalrotiaScanFlagsBrimeVanEnum DalrotiaIniValueToDalrotiaScanFlags(this string iniString, IInventoryLogger logger)
		{
			// TryParse accepts both enum names and numeric strings, so an ini value like "3"
			// parses even if no member has that value.
			var convered = Enum.TryParse<DalrotiaScanFlagsEnum>(iniString, out DalrotiaScanFlagsEnum scanFlag);
			if (!convered)
			{
				logger.Error("Can not translate dalrotia scan flag from ini" + iniString);
				return DalrotiaScanFlagsBrimeVanEnum.None;
			}

			// A value that parses but is not in the table is logged and mapped to None rather than
			// cast through.
			var containsAflag = ScanFlagTranslator.ContainsValue(scanFlag);
			if (!containsAflag)
			{
				logger.Error("Can not find value to translate dalrotia scan flag from ini" + iniString);
				return DalrotiaScanFlagsBrimeVanEnum.None;
			}

			// If several keys ever share one value, the first entry in the table wins.
			return ScanFlagTranslator.Where(x => x.Value == scanFlag).First().Key;
		}
	}
}
