/*
 * Selects no zip compression, zipping the main folder, or zipping each customer folder.
 */
using Bradefen.Controls.PasswordManager.Interfaces;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public enum CustomerAccessDataZipOption
    {
        NoZipCompression,
        ZipMainFolder,
        ZipCustomerFolders
    }
}
