/*
 * Tab screen for general user data. It keeps a reference to the shared ActiveDirectoryUser passed
 * in by its parent dialog and sets a localized tab title.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser.Tabs.General;

public class ActiveDirectoryGeneralTabViewModel : Screen
{
    private readonly ActiveDirectoryUser _newActiveDirectoryUser;
    public ActiveDirectoryGeneralTabViewModel(ActiveDirectoryUser activeDirectoryUser)
    {
        _newActiveDirectoryUser = activeDirectoryUser;

        DisplayName = LocalizedStrings.Allgemein;
    }
}
