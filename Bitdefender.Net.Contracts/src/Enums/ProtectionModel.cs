namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Protection model as reported in a network item's license information.
/// </summary>
public enum ProtectionModel
{
	aLaCarte,
	HD,
	HDR,
	HDMDR,
	HDMDRXDR
}
