namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Type of a company's license subscription; the numbers are the values the API sends and takes.
/// </summary>
public enum LicenseSubscriptionType
{
	Trial = 1,
	License = 2,
	MonthlySubscription = 3,
	MonthlyLicenseTrial = 4,
	MonthlySubscriptionTrial = 5,
	FractionalLicenseTrial = 6,

	/// <summary>
	/// Same value as MonthlySubscription.
	/// </summary>
	monthly = MonthlySubscription
}
