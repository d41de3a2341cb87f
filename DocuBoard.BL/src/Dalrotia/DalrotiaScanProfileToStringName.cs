/*
 * Converts scan profile enum values to their profile strings and back. The reverse direction also
 * accepts a backslash-separated path and matches only its last segment. Both directions throw a
 * plain Exception with a localized unknown-profile message when nothing matches.
 */
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.BL.Localization;
using System;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web.Services;

namespace DocuBoard.BL.Dalrotia;

/// <summary>
/// Maps scan profiles to and from the profile strings. The two methods are not full inverses:
/// DalrotiaEmailAddOnScan is only parsed from a string.
/// </summary>
public static class DalrotiaScanProfileToStringName
{
	/// <summary>
	/// Every enum value not listed, including DalrotiaEmailAddOnScan, throws.
	/// </summary>
	public static string ScanProfileEnumValueToProfileString(DalrotiaScanProfileEnum profileEnumValue)
	{
		// The default arm appends profileEnumValue.GetHashCode(), so the message carries a number
		// rather than the value's name.
		return profileEnumValue switch
		{
			DalrotiaScanProfileEnum.DalrotiaFullScan => "@matrixSide", 
			DalrotiaScanProfileEnum.DalrotiaQuickScan => "@glareFrom", 
			DalrotiaScanProfileEnum.DalrotiaQuickScanWorkstation => "@matrixCompany", 
			DalrotiaScanProfileEnum.DalrotiaQuickScanServer => "@start-6141.67", 
			DalrotiaScanProfileEnum.DalrotiaWorkstationComplete => "@glareVersus", 
			DalrotiaScanProfileEnum.DalrotiaScanWorkstationAutomatic => "@bottomClient", 
			DalrotiaScanProfileEnum.DalrotiaWorkstationShell => "@requestTime", 
			DalrotiaScanProfileEnum.DalrotiaArticaServer => "@waitService", 
			_ => throw new Exception(BradefenLocalization.Instance.GetLocalizedString("unknownDalrotiaProfileError", "Unknown Dalrotia profile type: ") + profileEnumValue.GetHashCode()), 
		};
	}

	public static DalrotiaScanProfileEnum ScanProfileStringToEnumValue(string profileString)
	{
		// Splitting on the backslash lets a whole path be passed in. For a\b only b is compared. A
		// null profileString makes Split throw before any check.
		string[] source = profileString.Split('\\');
		string text = source.LastOrDefault();
		// An empty input, or one ending in a backslash, leaves an empty last segment and throws
		// here with the whole input in the message.
		if (string.IsNullOrEmpty(text))
		{
			throw new Exception(BradefenLocalization.Instance.GetLocalizedString("unknownDalrotiaProfileError", "Unknown Dalrotia profile type: ") + profileString);
		}
		if (text != null)
		{
			// Candidates are narrowed first by the segment's length and, for some lengths, by one
			// character. Only the exact string comparison in each case returns a value. A segment
			// that passes none of them falls through to the throw at the end.
			switch (text.Length)
			{
			case 10:
				switch (text[0])
				{
				case 'm':
					if (text == "@matrixCompany")
					{
						return DalrotiaScanProfileEnum.DalrotiaQuickScanWorkstation;
					}
					break;
				case 's':
					if (text == "@bottomClient")
					{
						return DalrotiaScanProfileEnum.DalrotiaScanWorkstationAutomatic;
					}
					break;
				}
				break;
			case 11:
				switch (text[1])
				{
				case 'm':
					if (text == "@glareVersus")
					{
						return DalrotiaScanProfileEnum.DalrotiaWorkstationComplete;
					}
					break;
				case 'o':
					if (text == "@waitService")
					{
						return DalrotiaScanProfileEnum.DalrotiaArticaServer;
					}
					break;
				case 'r':
					if (text == "@start-6141.67")
					{
						return DalrotiaScanProfileEnum.DalrotiaQuickScanServer;
					}
					break;
				case 'y':
					if (text == "@requestTime")
					{
						return DalrotiaScanProfileEnum.DalrotiaWorkstationShell;
					}
					break;
				}
				break;
			case 12:
				if (text == "@matrixSide")
				{
					return DalrotiaScanProfileEnum.DalrotiaFullScan;
				}
				break;
			case 13:
				if (text == "@glareFrom")
				{
					return DalrotiaScanProfileEnum.DalrotiaQuickScan;
				}
				break;
			case 16:
				if (text == "@winner siteOther")
				{
					return DalrotiaScanProfileEnum.DalrotiaEmailAddOnScan;
				}
				break;
			}
		}
		// Unlike the enum-to-string direction, this message carries the full input string, not
		// only the segment that was compared.
		throw new Exception(BradefenLocalization.Instance.GetLocalizedString("unknownDalrotiaProfileError", "Unknown Dalrotia profile type: ") + profileString);
	}
}
