namespace Bitdefender.Net.Contracts.Responses.Models;

/// <summary>
/// State of the last action taken on a quarantined item.
/// </summary>
public enum QuarantineActionStatus
{
	None = 0,
	PendingRemove = 1,
	PendingRestore = 2,
	RemoveFailed = 3,
	RestoreFailed = 4
}
