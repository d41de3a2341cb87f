/*
 * Explicit values 0 to 2 keep stored numbers fixed.
 */
namespace GarteRex.Interfaces.DeployablePackages {
	public enum VersionArchitecture {
		Is32Bit = 0,
		Is64Bit = 1,
		Is32And64Bit = 2
	}
}
