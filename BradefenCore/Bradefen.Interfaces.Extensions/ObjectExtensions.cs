namespace Bradefen.Interfaces.Extensions {
	/// <summary>
	/// Display helpers; none left here: TimeSpan.ToReadableString comes from Zenvirix.Controls.Extensions, which
	/// every importer of this namespace also imports.
	/// </summary>
	public static class ObjectExtensions {
	}
}
