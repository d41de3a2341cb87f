using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

/// <summary>
/// Dialog listing the users that belong to one group, with the group name shown in its title.
/// </summary>
public class GroupMembersViewModel : Screen
{
    private readonly string _displayNamePräfix;
    private string _groupName;
    private List<AssetManagementADUserDTO> _members;

    public GroupMembersViewModel()
    {
        _displayNamePräfix = LocalizedStrings.GroupMembersView_MitgliederDerGruppe;
        DisplayName = _displayNamePräfix;
        Members = new List<AssetManagementADUserDTO>();
    }

    public List<AssetManagementADUserDTO> Members
    {
        get => _members;
        set => Set(ref _members, value);
    }


    /// <summary>
    /// If users is null, Members keeps its earlier value, but the title still changes to the new
    /// group.
    /// </summary>
    public void Initialize(IList<AssetManagementADUserDTO> users, string selctedGruppeName)
    {
        _groupName = selctedGruppeName;
        DisplayName = _displayNamePräfix + " " + _groupName;

        if (users != null)
        {
            // Matches the group name as the first CN of an entry in Memberof, so a group whose
            // name lies inside another group name does not match that group's members.
            var members = users.Where(f => f.Memberof != null && ActiveDirectoryGroupTreeItemViewModel.IsMemberOf(f.Memberof, selctedGruppeName)).ToList();
            Members = members;
        }
    }
}
