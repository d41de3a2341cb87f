/*
 * Dialog services for the account contract details screen: the inherited file system dialogs and
 * message boxes, plus an account search that starts from a search text.
 */
using Bradefen.Controls.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.Accounts;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;

namespace Bradefen.Controls.AccountContracts.Interfaces
{
    public interface IAccountContractDetailsDialogManager : IBradefenFileSystemDialogManager, IShowMessageBox
    {
        AccountSearchItemDTO ShowAccountSearch(string searchText);
    }
}
