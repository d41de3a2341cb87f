using System.Threading.Tasks;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesGrid
{
    /// <summary>
    /// The custom properties grid dialog manager.
    /// </summary>
    public interface ICustomPropertiesGridDialogManager
    {
        /// <summary>
        /// Shows a file selection dialog.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The saved value.</returns>
        Task<(bool saved, string value)> ShowFileSelectionDialog(string filter);
    }
}
