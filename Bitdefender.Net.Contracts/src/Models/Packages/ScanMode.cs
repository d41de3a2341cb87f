namespace Bitdefender.Net.Contracts.Models.Packages;

/// <summary>
/// Scan engine used by a package on a kind of target.
/// </summary>
public enum ScanMode
{
	CentralScan = 1,
	HybridScan = 2,
	LocalScan = 3
}
