namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Role of a user account.
/// </summary>
public enum UserRole
{
	CompanyAdministrator = 1,
	NetworkAdministrator = 2,
	SecurityAnalyst = 3,
	Custom = 5
}
