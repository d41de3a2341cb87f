/*
 * Declares the dialogs task management can open. Two return Nullable<bool>, so null is a possible
 * result besides true and false. The other two open a checklist configuration (checklistI3D
 * defaults to null) or a ticket and return nothing.
 */
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.TaskManagement.Views;
using Bradefen.Data.WebServices.Sales.Support;
using System;

namespace Bradefen.Controls.TaskManagement.Interfaces
{
    public interface ITaskManagmentDialog
    {
        Nullable<bool> ShowSearchAccountView(SearchAccountViewModel searchAccountViewModel);
        void OpenChecklistConfiguration(Nullable<int> checklistI3D = null);
        void OpenTicket(HelpdeskDTO helpdesk);
        Nullable<bool> ShowNotExecutedTasksDialogView(NotExecutedTasksDialogViewModel notExecutedTasksDialogViewModel);
    }
}
