namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// State of the MDR service of a company.
/// </summary>
public enum MdrServiceStatus
{
	Inactive = 0,
	Active = 1
}
