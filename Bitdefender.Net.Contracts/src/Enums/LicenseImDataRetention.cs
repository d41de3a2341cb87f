namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Integrity monitoring data retention: 0 is seven days, the only value a monthly subscription
/// trial may use.
/// </summary>
public enum LicenseImDataRetention
{
	SevenDays = 0,
	ThirtyDays = 1,
	NinetyDays = 2,
	OneYear = 3
}
