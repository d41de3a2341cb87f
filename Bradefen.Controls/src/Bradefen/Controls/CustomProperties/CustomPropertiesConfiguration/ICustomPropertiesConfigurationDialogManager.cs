using Bradefen.Controls.Interfaces;
using System.Threading.Tasks;
using CustomPropertiesConfigurationComboBoxSelectionEditorViewModel=Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration.ComboBoxEditor.CustomPropertiesConfigurationComboBoxSelectionEditorViewModel;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration
{
    /// <summary>
    /// The custom properties configuration dialog manager.
    /// </summary>
    public interface ICustomPropertiesConfigurationDialogManager : IShowAsyncMessageBox
    {
        /// <summary>
        /// Shows an input message box.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns>The input result and true if the input should be used.</returns>
        Task<(bool? result, string input)> ShowInputMessageBox(string title);

        /// <summary>
        /// The show combo box selection editor.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <returns>True if the selection should be applied, false if the changes should we reverted.</returns>
        Task<bool?> ShowComboBoxSelectionEditor(CustomPropertiesConfigurationComboBoxSelectionEditorViewModel viewModel);
    }
}
