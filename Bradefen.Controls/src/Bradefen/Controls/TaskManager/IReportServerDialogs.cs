using System;
using Bradefen.Controls.PasswordManager.Dialogs;

namespace Bradefen.Controls.TaskManager
{
    /// <summary>
    /// The questions and notices of the report server's task list; the host application shows
    /// them. The bool answers are true when the user agrees.
    /// </summary>
    public interface IReportServerDialogs
    {
        bool ReallyRefreshAndThrowAwayChanges();

        bool ShowSearchAccountView(SearchAccountViewModel viewModel);

        bool ShowNoRecipientsWarning();

        bool ShowNoReportWarning();

        bool ReallyDeleteTask(TaskViewModel task);

        void ShowReportManagement();

        void PleaseSaveBeforeTesting();

        bool ShowTestConfirmation();

        void TestSuccess();

        void TestFailed(Exception exception);
    }
}
