namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// MDR service for own use: 0 disabled, 1 foundations.
/// </summary>
public enum MdrService
{
	Disabled = 0,
	Foundations = 1
}
