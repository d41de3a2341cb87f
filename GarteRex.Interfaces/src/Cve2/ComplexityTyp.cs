/*
 * Unknown is 0, so default values and unparsed text read as Unknown.
 */
namespace GarteRex.Interfaces.Cve2 {
	public enum ComplexityTyp {
		Unknown, None, Low, Medium, High
	}
}
