namespace Bitdefender.Net.Contracts.Structures;

/// <summary>
/// The contact person of a company.
/// </summary>
public interface IContactPersonDetails
{
}
