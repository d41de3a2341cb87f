namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Whether a package module or setting is off or on.
/// </summary>
public enum SettingMode
{
	Disabled = 0,
	Enabled = 1
}
