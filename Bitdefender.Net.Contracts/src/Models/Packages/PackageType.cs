namespace Bitdefender.Net.Contracts.Models.Packages;

/// <summary>
/// Kind of an installation package.
/// </summary>
public enum PackageType
{
	EndpointSecurity = 1,
	BitdefenderTools = 2
}
