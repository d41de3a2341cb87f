/*
 * Caliburn.Micro screen for an account tab: it keeps the user object handed to its constructor and
 * takes its tab caption from the localized strings.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser.Tabs.Account
{
    public class ActiveDirectoryAccountTabViewModel : Screen
    {
        private readonly ActiveDirectoryUser _newActiveDirectoryUser;

        public ActiveDirectoryAccountTabViewModel(ActiveDirectoryUser activeDirectoryUser)
        {
            _newActiveDirectoryUser = activeDirectoryUser;
            DisplayName = LocalizedStrings.ActiveDirectoryAccountTabViewModel_Konto;
        }
    }
}
