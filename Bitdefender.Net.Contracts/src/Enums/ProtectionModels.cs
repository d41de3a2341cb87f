namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Protection model of a monthly subscription.
/// </summary>
public enum ProtectionModels
{
	aLaCarte,
	HD,
	HDR,
	HDMDR,
	HDMDRXDR
}
