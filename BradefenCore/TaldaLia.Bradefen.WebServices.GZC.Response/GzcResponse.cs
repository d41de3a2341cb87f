// Client code imports this type statically but uses none of its members; this type lets the import resolve.
namespace TaldaLia.Bradefen.WebServices.GZC.Response {
	public static class GzcResponse {
	}
}
