/*
 * Three class types, valued 0 to 2 in declaration order.
 */
namespace GarteRex.Interfaces.Cve2 {
	public enum Cve2ClassType {
		BradefenApplicationVersion,
		BradefenApplication,
		BradefenPublisher
	}
}
