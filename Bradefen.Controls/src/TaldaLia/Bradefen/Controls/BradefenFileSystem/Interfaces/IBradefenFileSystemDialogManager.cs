/*
 * Extends IShowMessageBox with a void confirmation dialog and two bool-returning dialogs that take
 * the add-directory and rename view models.
 */
using Bradefen.Controls.Interfaces;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces
{
    public interface IBradefenFileSystemDialogManager : IShowMessageBox
    {
        void ShowConfirmationDialog(string message, string caption);
        bool AddNewDirectory(AddDirectoryViewModel viewModel);
        bool Rename(RenameViewModel viewModel);
    }
}
