namespace Bradefen.Core.Helpers.Extensions {
	/// <summary>
	/// Collection helpers under this namespace; ToObservableCollection comes from DevExpress.Mvvm.Native, which
	/// every importer of this namespace also imports.
	/// </summary>
	public static class EnumerableExtensions {
	}
}
