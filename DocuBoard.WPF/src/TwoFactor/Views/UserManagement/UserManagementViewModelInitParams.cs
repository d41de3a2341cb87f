/*
 * Passes the parent management view model into UserManagementViewModel's parameterized
 * initialization.
 */
namespace DocuBoard.WPF.Views.TwoFactor.Views.UserManagement;

public class UserManagementViewModelInitParams
{
    public UserManagementViewModelInitParams(TwinverifyManagementViewModel parent)
    {
        Parent = parent;
    }

    public TwinverifyManagementViewModel Parent { get; set; }
}
