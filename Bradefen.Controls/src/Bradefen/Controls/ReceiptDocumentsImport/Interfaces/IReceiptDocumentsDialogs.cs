/*
 * Declares the dialogs the receipt documents import code can open, each taking the view model for
 * its dialog. Five return a bool at once, and the asset-condition dialog returns Task<bool>. The
 * account search view model comes from the password manager dialogs namespace.
 */
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.ReceiptDocumentsImport.Dialogs;
using System.Threading.Tasks;

namespace Bradefen.Controls.ReceiptDocumentsImport.Interfaces
{
    public interface IReceiptDocumentsDialogs
    {
        bool ShowSearchwordManagementView(SearchwordManagementDialogViewModel searchwordManagementDialogViewModel);
        bool ShowSearchAccountView(SearchAccountViewModel searchAccountViewModel);
        bool ShowMarkForPrintView(MarkForPrintViewModel viewModel);
        bool OpenSettingsView(SettingsDialogViewModel viewModel);
        bool ShowAddOrdersToDocumentsView(AddOrdersToDocumentDialogViewModel viewModel);
        /// <summary>
        /// This is the only awaitable member, so callers have to await it before they can read its
        /// bool.
        /// </summary>
        Task<bool> ShowSetAssetConditionView(SetAssetConditionViewModel viewModel);
    }
}
