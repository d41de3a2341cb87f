namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Flavor of the MDR service of a company.
/// </summary>
public enum MdrServiceFlavor
{
	Foundations = 1
}
