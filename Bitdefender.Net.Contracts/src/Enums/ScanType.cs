namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// How the scan mode of a package is chosen.
/// </summary>
public enum ScanType
{
	Automatic = 1,
	Custom = 2
}
