/*
 * None is 0 and is therefore the default body kind.
 */
namespace GarteRex.Interfaces.NewsArea {
	public enum BodyKindType {
		None, HTML, RTF, Plaintext, URLLink
	}
}
