namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Subscription type in a network item\'s license information.
/// </summary>
public enum SubscriptionType
{
	Trial = 1,
	License = 2,
	MonthlySubscription = 3
}
