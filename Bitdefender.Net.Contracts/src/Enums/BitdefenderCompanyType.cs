namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Kind of a company: 0 partner, 1 customer.
/// </summary>
public enum BitdefenderCompanyType
{
	Partner = 0,
	Customer = 1,

	/// <summary>
	/// The company the API key belongs to, which registered with the partner prefix; the same
	/// value as Partner.
	/// </summary>
	company = Partner
}
