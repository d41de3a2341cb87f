namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Product assigned to a company's license: 0 Endpoint Security, 3 EDR.
/// </summary>
public enum AssignedProductType
{
	EndpointSecurity = 0,
	Edr = 3,

	/// <summary>
	/// Full product assignment, the same value as EndpointSecurity.
	/// </summary>
	full = EndpointSecurity
}
