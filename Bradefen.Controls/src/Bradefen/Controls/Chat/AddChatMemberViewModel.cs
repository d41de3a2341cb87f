/*
 * A dialog view model whose command asks the chat dialog manager for an employee selection. When a
 * selection comes back, it wraps each employee in a NewChatMember, stores the list and raises
 * RequestClose with true. The host should call GetNewChatMembers after the close.
 */
using Bradefen.Controls.Chat.Interfaces;
using Bradefen.Controls.Interfaces;
using Bradefen.Core;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradefen.Controls.Chat;

public class AddChatMemberViewModel : BindableBase, IRequestCloseDialog
{
    private readonly IChatDialogManager _chatDialogManager;
    private List<NewChatMember> _newChatMembers = null;

    public DelegateCommand SelectEmployeesCommand { get; }

    public AddChatMemberViewModel(IChatDialogManager chatDialogManager)
    {
        Guard.NotNull(chatDialogManager, nameof(chatDialogManager));

        _chatDialogManager = chatDialogManager;
        SelectEmployeesCommand = new DelegateCommand(SelectEmployees);
    }

    public List<NewChatMember> GetNewChatMembers()
    {
        // Stays null until a selection has completed, so a dialog closed any other way yields
        // null.
        return _newChatMembers;
    }

    private void SelectEmployees()
    {
        var result = _chatDialogManager.ShowEmployeeSelection();

        // A null result leaves the stored list unchanged and keeps the dialog open.
        if (result != null)
        {
            _newChatMembers = result.Select(f => new NewChatMember(f)).ToList();

            RequestClose?.Invoke(this, true);
        }
    }

    public event EventHandler<bool> RequestClose;
}
