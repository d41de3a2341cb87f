/*
 * Hosts a two-tab dialog for creating a directory user, with one tab active at a time. Both tabs
 * get the same ActiveDirectoryUser instance, so edits made on either tab end up in one shared
 * object.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser.Tabs.General;

namespace DocuBoard.WPF.Views.ActiveDirectoryManagement.ActiveDirectoryAddUser
{
    public class ActiveDirectoryAddUserViewModel : Conductor<Screen>.Collection.OneActive
    {
        private readonly ActiveDirectoryUser _newActiveDirectoryUser;

        public ActiveDirectoryAddUserViewModel()
        {
            _newActiveDirectoryUser = new ActiveDirectoryUser();

            DisplayName = LocalizedStrings.ActiveDirectoryAddUserViewModel_ActiveDirectoryAddUserViewModel_UserAnlegen;

            // Items keeps insertion order, so the general tab comes before the account tab.
            Items.Add(new ActiveDirectoryGeneralTabViewModel(_newActiveDirectoryUser));
            Items.Add(new Tabs.Account.ActiveDirectoryAccountTabViewModel(_newActiveDirectoryUser) );

        }
    }

    public class ActiveDirectoryUser
    {
        public string? Name { get; set; }
        public string? Surname { get; set; }
    }
}
