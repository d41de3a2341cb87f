using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Helpers;

/// <summary>
/// Gemeinsame Hilfsklasse für MonCheckType-bezogene Operationen
/// </summary>
public static class MonCheckTypeHelper
{
	/// <summary>
	/// Liste der Linux-unterstützten Check-Typen
	/// </summary>
	private static readonly List<MonCheckType> _linuxSupportedChecks = new List<MonCheckType>
	{
		MonCheckType.Ping,
		MonCheckType.PowerShellSnippet,
		MonCheckType.WMIQuery,
		MonCheckType.GenericPerformanceCounter,
		MonCheckType.WatchHDD,
		MonCheckType.WatchSMART,
		MonCheckType.HTTP,
		MonCheckType.WindowsService,
		MonCheckType.Console,
		MonCheckType.NetworkCard
	};

	/// <summary>
	/// Liste der Mac-unterstützten Check-Typen
	/// </summary>
	private static readonly List<MonCheckType> _macSupportedChecks = new List<MonCheckType>
	{
		MonCheckType.Ping,
		MonCheckType.PowerShellSnippet,
		MonCheckType.WMIQuery,
		MonCheckType.GenericPerformanceCounter,
		MonCheckType.SNMP,
		MonCheckType.WatchHDD,
		MonCheckType.WatchSMART,
		MonCheckType.WindowsService,
		MonCheckType.NetworkCard,
		MonCheckType.Console
	};

	/// <summary>
	/// Prüft, ob ein Check-Typ auf Linux-Systemen unterstützt wird
	/// </summary>
	/// <param name="checkType">Der zu prüfende Check-Typ</param>
	/// <returns>True wenn Linux-unterstützt, false sonst</returns>
	public static bool IsLinuxSupported(MonCheckType checkType)
	{
		// Membership is a linear search over a short list, so the order of entries does not
		// matter; a check type missing from the list reports false, including any value added to
		// the enum later.
		return _linuxSupportedChecks.Contains(checkType);
	}

	/// <summary>
	/// Prüft, ob ein Check-Typ auf Mac-Systemen unterstützt wird
	/// </summary>
	/// <param name="checkType">Der zu prüfende Check-Typ</param>
	/// <returns>True wenn Mac-unterstützt, false sonst</returns>
	public static bool IsMacSupported(MonCheckType checkType)
	{
		// The Mac list differs from the Linux list only in that it contains SNMP and lacks HTTP;
		// adding a type here has no effect on IsLinuxSupported.
		return _macSupportedChecks.Contains(checkType);
	}
}
