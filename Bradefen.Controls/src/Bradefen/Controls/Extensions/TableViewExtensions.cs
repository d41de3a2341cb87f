using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Provides extension methods for the <see cref="TableView"/> class.
	/// </summary>
	public static class TableViewExtensions
	{
		/// <summary>
		/// Scrolls the selected item into view.
		/// </summary>
		/// <param name="self">The TableView instance.</param>
		public static void ScrollSelectedIntoView(this TableView self)
		{
			// Passing a null selected item scrolls nowhere.
			self.ScrollIntoView(self.DataControl.SelectedItem);
		}
	}
}
