/*
 * None is 0 and is therefore the default subject kind.
 */
namespace GarteRex.Interfaces.NewsArea {
	public enum SubjectKindType {
		None, Releasenote, Patchnote, Information, Eventdate, Webinar, Other
	}
}
