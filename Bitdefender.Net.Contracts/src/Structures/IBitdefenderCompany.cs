namespace Bitdefender.Net.Contracts.Structures;

/// <summary>
/// A company as the API describes it.
/// </summary>
public interface IBitdefenderCompany
{
}
