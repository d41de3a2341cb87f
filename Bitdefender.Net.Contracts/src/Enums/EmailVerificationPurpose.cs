namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// What an email verification code is generated for.
/// </summary>
public enum EmailVerificationPurpose
{
	CompanyMDRActivation = 1
}
