/*
 * Declares only Unknown, valued 0, so it is also the default.
 */
namespace GarteRex.Interfaces {
	public enum ZenvirixObjectKindNumeric {
		Unknown
	}
}
