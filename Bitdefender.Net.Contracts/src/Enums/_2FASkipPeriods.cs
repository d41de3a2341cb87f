namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Days a new user may skip two-factor sign-in setup: 0, 1, 3, 7, 14, 30 or 90.
/// </summary>
public enum _2FASkipPeriods
{
	None = 0,
	OneDay = 1,
	ThreeDays = 3,
	SevenDays = 7,
	FourteenDays = 14,
	ThirtyDays = 30,
	NinetyDays = 90
}
