using Bradefen.Controls.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Chats;
using System.Collections.Generic;
using Bradefen.Data.WebServices.Administration.Employees;

namespace Bradefen.Controls.Chat.Interfaces
{
    /// <summary>
    /// Dialogs used by the chat views, in addition to message boxes.
    /// </summary>
    public interface IChatDialogManager : IShowMessageBox
    {
        /// <summary>
        /// Opens a view where a user can add other employee as chat participants
        /// </summary>
        /// <param name="viewModel">The view model</param>
        bool ShowAddChatMemberView(AddChatMemberViewModel viewModel);

        /// <summary>
        /// Opens a view where a user can select multiple employees
        /// </summary>
        /// <returns>Marked employees. Null if the user cancels the dialog</returns>
        List<EmployeePreviewDTO> ShowEmployeeSelection();

        /// <summary>
        /// Opens a dialog for displaying the message info
        /// </summary>
        /// <param name="viewModel">ChatMessageInfoViewModel</param>
        /// <returns>True if it could open the dialog, false otherwise</returns>
        bool ShowChatMessageInfoView(ChatMessageInfoViewModel viewModel);
    }
}
