namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// State of an endpoint being moved to another company.
/// </summary>
public enum MovingState
{
	None = 0,
	Moving = 1
}
